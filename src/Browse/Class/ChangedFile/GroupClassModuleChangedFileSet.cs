namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.ChangedFile
{
    using static Welbetor.IA.daltaRix.ChronusENG.Services.PathPattern;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Collection;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Collection;

    /// <summary>
    /// Group class module changed file set.
    /// </summary>
    public class GroupClassModuleChangedFileSet : IChangedFileSet
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GroupClassModuleChangedFileSet" /> class.
        /// </summary>
        public GroupClassModuleChangedFileSet()
        {
            this.GroupClassModuleMetaFiles = new ChangedFileDictionary<GroupClassModuleChangedFileInfo>();
            this.GroupClassModuleIdFolders = new ChangedFileDictionary<GroupClassModuleChangedFileInfo>();
            this.ChangedGroupClassModuleIds = new ChangedFileDictionary<GroupClassModuleId>();
        }

        /// <summary>
        /// Gets group class module meta files.
        /// </summary>
        public ChangedFileDictionary<GroupClassModuleChangedFileInfo> GroupClassModuleMetaFiles { get; private set; }

        /// <summary>
        /// Gets group class module ID folders.
        /// </summary>
        public ChangedFileDictionary<GroupClassModuleChangedFileInfo> GroupClassModuleIdFolders { get; private set; }

        /// <summary>
        /// Gets group class module IDs.
        /// </summary>
        public ChangedFileDictionary<GroupClassModuleId> ChangedGroupClassModuleIds { get; private set; }

        /// <summary>
        /// Register changed file.
        /// </summary>
        /// <param name="changedFile">Repository entry info included by changed file.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="changedFile"/> is null.</exception>
        public void Register(RepositoryEntryInfo changedFile)
        {
            ArgumentChecker.CheckNull(changedFile, nameof(changedFile));

            // The ID is computed only inside the ID-folder branch, unlike the class node set,
            // which derives it for every entry.
            GroupClassModuleId groupClassModuleId;

            switch (changedFile.NodeKind)
            {
                case Revision.NodeKind.File:
                    // Both checks run independently, so a meta file under an ID folder lands in
                    // both collections.
                    if (changedFile.Path.FolderType == FolderType.GroupClassModuleId)
                    {
                        groupClassModuleId = new GroupClassModuleId(changedFile.Path.GetContainedGuidInPath());
                        // Only distinct IDs are kept per action, however many files of the module
                        // changed.
                        this.ChangedGroupClassModuleIds[changedFile.Action].AddIfNotContains(groupClassModuleId);
                    }

                    if (changedFile.Path.FileType == FileType.GroupClassModuleMeta)
                    {
                        this.GroupClassModuleMetaFiles.Add(changedFile.Action, new GroupClassModuleChangedFileInfo(changedFile));
                    }

                    break;
                case Revision.NodeKind.Directory:
                    // Directories are classified by relative path pattern; entries of any other
                    // node kind are dropped silently.
                    if (GroupClassModuleIdFolderPathMatcher.IsMatch(changedFile.Path.RelativePath))
                    {
                        this.GroupClassModuleIdFolders.Add(changedFile.Action, new GroupClassModuleChangedFileInfo(changedFile));
                    }

                    break;
            }
        }
    }
}
