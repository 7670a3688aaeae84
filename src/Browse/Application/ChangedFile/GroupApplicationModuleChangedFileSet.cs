using System;
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.ChangedFile;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Collection;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.ChangedFile
{
    /// <summary>
    /// Repreents set of changed files of group application module.
    /// </summary>
    public class GroupApplicationModuleChangedFileSet : ChangedFileSetBase
    {
        /// <summary>
        /// Gets the dictionary of ChangedFilesInfoContainer instance.
        /// Key is NodeKind, value is info of changed metadata of a application modules.
        /// </summary>
        public ChangedFileDictionary<GroupApplicationModuleChangedFileInfo> GroupAppModuleMetaFiles { get; private set; }

        /// <summary>
        /// Gets the dictionary of ChangedFilesInfoContainer instance.
        /// Key is NodeKind, value is info of changed id folder of a application modules.
        /// </summary>
        public ChangedFileDictionary<GroupApplicationModuleChangedFileInfo> GroupAppModuleIdFolders { get; private set; }

        /// <summary>
        /// Gets the dictionary of ChangedFilesInfoContainer instance.
        /// Key is NodeKind, value is info of changed allocation file of a application modules.
        /// </summary>
        public ChangedFileDictionary<GroupApplicationModuleChangedFileInfo> AllocationFiles { get; private set; }

        /// <summary>
        /// Gets the ID of the group application module.
        /// </summary>
        public ChangedFileDictionary<GroupApplicationModuleId> ChangedGroupAppModuleIds { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="GroupApplicationModuleChangedFileSet"/> class.
        /// </summary>
        public GroupApplicationModuleChangedFileSet()
        {
            this.GroupAppModuleMetaFiles = new ChangedFileDictionary<GroupApplicationModuleChangedFileInfo>();
            this.GroupAppModuleIdFolders = new ChangedFileDictionary<GroupApplicationModuleChangedFileInfo>();
            this.AllocationFiles = new ChangedFileDictionary<GroupApplicationModuleChangedFileInfo>();
            this.ChangedGroupAppModuleIds = new ChangedFileDictionary<GroupApplicationModuleId>();

            // Meta and allocation files are dispatched by file type. The base class is expected to
            // use this table when registering a file.
            this.fileType2fileInfoAction = new Dictionary<FileType, Action<RepositoryEntryInfo>>()
            {
                { FileType.GroupAppModuleMeta, changedFile => { this.GroupAppModuleMetaFiles.Add(changedFile.Action, new GroupApplicationModuleChangedFileInfo(changedFile)); } },
                { FileType.GroupAppModuleAllocation, changedFile => { this.AllocationFiles.Add(changedFile.Action, new GroupApplicationModuleChangedFileInfo(changedFile)); } },
            };

            // ID folders have no file type, so they are matched by a regular expression on the
            // relative path instead.
            this.directoryRegex2fileInfoAction = new List<global::System.Tuple<Func<Rpr, bool>, Action<RepositoryEntryInfo>>>()
            {
                new Tuple<Func<Rpr, bool>, Action<RepositoryEntryInfo>>(rpr => PathPattern.GroupApplicationModuleIdFolderPathMatcher.IsMatch(rpr.RelativePath), changedFile => { this.GroupAppModuleIdFolders.Add(changedFile.Action, new GroupApplicationModuleChangedFileInfo(changedFile)); }),
            };
        }

        /// <summary>
        /// Registers chanted file informations to this instance.
        /// </summary>
        /// <param name="changedFile">Object containing infomations of a update history information.</param>
        /// <exception cref="ArgumentNullException"><paramref name="changedFile"/> is null.</exception>        
        public void Register(RepositoryEntryInfo changedFile)
        {
            Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument.ArgumentChecker.CheckNull(changedFile, "changedFile");

            // The base class registers the file first. The step below adds one more index of
            // changed group module IDs.
            base.Register(changedFile);

            switch (changedFile.NodeKind)
            {
                case NodeKind.File:
                    // Only files directly in a group module ID folder add an ID here; directories
                    // and other files are left to the base dispatch.
                    if (changedFile.Path.FolderType == FolderType.GroupApplicationModuleId)
                    {
                        var groupApplicationModuleId = new GroupApplicationModuleId(changedFile.Path.GetContainedGuidInPath());
                        // The indexer assumes the dictionary already holds a bucket for every
                        // change action; a missing key would throw.
                        this.ChangedGroupAppModuleIds[changedFile.Action].Add(groupApplicationModuleId);
                    }

                    break;
            }
        }
    }
}
