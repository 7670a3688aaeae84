using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Collection;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.ChangedFile
{
    /// <summary>
    /// Collects the changed files and folders that belong to SCS stations, grouped per change
    /// action, so the merge step can tell which SCS outputs must be regenerated.
    /// </summary>
    public class SCSChangedFileSet : IChangedFileSet
    {
        /// <summary>
        /// Gets or sets list of meta property file names of SCS
        /// </summary>
        public ChangedFileDictionary<StationChangedFileInfo> SCSMetaFiles { get; private set; }
        /// <summary>
        /// Gets or sets list of SCS root folders under the source folder
        /// </summary>
        public ChangedFileDictionary<StationChangedFileInfo> RootFoldersOfSource { get; private set; }
        /// <summary>
        /// Gets or sets list of SCS root folders under the project folder
        /// </summary>
        public ChangedFileDictionary<StationChangedFileInfo> RootFoldersOfProject { get; private set; }    
        /// <summary>
        /// Gets or sets list of file names of SCS project attribute files
        /// </summary>
        public ChangedFileDictionary<StationChangedFileInfo> SCSProjectAtrFiles { get; private set; }
        /// <summary>
        /// Gets or sets list of file names of SCS station configuration files
        /// </summary>
        public ChangedFileDictionary<StationChangedFileInfo> SCSStnConfFiles { get; private set; }
        /// <summary>
        /// Gets or sets list of file names of SCS project property files
        /// </summary>
        public ChangedFileDictionary<StationChangedFileInfo> SCSProjectPropFiles { get;  private set; }
        /// <summary>
        /// Gets or sets list of file names of SCS safety data files of safety CPU
        /// </summary>
        public ChangedFileDictionary<StationChangedFileInfo> SCSSafetyDataFiles { get; private set; }
        /// <summary>
        /// Gets or sets list of file names of IDefineOutputConfiguration files of SCS safety CPU
        /// </summary>
        public ChangedFileDictionary<StationChangedFileInfo> IDefineOutputConfigurationFiles { get; private set; }
        /// <summary>
        /// Gets or sets list of file names of IDefineFBInstances files of SCS safety CPU
        /// </summary>
        public ChangedFileDictionary<StationChangedFileInfo> IDefineFBInstancesFiles { get; private set; }
        /// <summary>
        /// Gets or sets list of file names of I/O write stations IOM property details in SCS.
        /// </summary>
        public IOMChangedFileSet IOM { get; private set; }
        /// <summary>
        /// Gets or sets list of changed communication I/O ids in SCS.
        /// </summary>
        public ChangedFileDictionary<SystemStationId> ChangedCommIOs { get; private set; }
        /// <summary>
        /// Gets or sets list of changed communication I/O file names in SCS.
        /// </summary>
        public ChangedFileDictionary<StationChangedFileInfo> ChangedCommIOFiles { get; private set; }
        /// <summary>
        /// The table of Key:System files Value:StationChangedFileInfo Dictionary.
        /// </summary>
        private IDictionary<FileType, ChangedFileDictionary<StationChangedFileInfo>> fileType2stationChangedFiles = new Dictionary<FileType, ChangedFileDictionary<StationChangedFileInfo>>();

        /// <summary>
        /// Every collection is created here and never replaced, so callers can read any of them
        /// without a null check even when nothing was registered.
        /// </summary>
        public SCSChangedFileSet()
        {
            SCSMetaFiles = new ChangedFileDictionary<StationChangedFileInfo>();
            RootFoldersOfSource = new ChangedFileDictionary<StationChangedFileInfo>();
            RootFoldersOfProject = new ChangedFileDictionary<StationChangedFileInfo>();
            SCSProjectAtrFiles = new ChangedFileDictionary<StationChangedFileInfo>();
            SCSStnConfFiles = new ChangedFileDictionary<StationChangedFileInfo>();
            SCSProjectPropFiles = new ChangedFileDictionary<StationChangedFileInfo>();
            SCSSafetyDataFiles = new ChangedFileDictionary<StationChangedFileInfo>();
            IDefineOutputConfigurationFiles = new ChangedFileDictionary<StationChangedFileInfo>();
            IDefineFBInstancesFiles = new ChangedFileDictionary<StationChangedFileInfo>();
            ChangedCommIOs = new ChangedFileDictionary<SystemStationId>();
            ChangedCommIOFiles = new ChangedFileDictionary<StationChangedFileInfo>();

            // The IOM set gets the RS project type, unlike the FCS set, which gives it VP.
            IOM = new IOMChangedFileSet(Services.Browse.System.Enums.SystemProjectType.RS);

            // Initialize the all file type table.
            fileType2stationChangedFiles.Add(FileType.SCSMeta, this.SCSMetaFiles);
            // Register indexes this table directly for the file types in its first case group, so
            // each of those types needs an entry here or Register throws KeyNotFoundException.
            fileType2stationChangedFiles.Add(FileType.SCSStnConfEdf, this.SCSStnConfFiles);
            fileType2stationChangedFiles.Add(FileType.SCSProjectAtr, this.SCSProjectAtrFiles);
            fileType2stationChangedFiles.Add(FileType.SCSProjectProp, this.SCSProjectPropFiles);
            fileType2stationChangedFiles.Add(FileType.SCSSafetyData, this.SCSSafetyDataFiles);
            fileType2stationChangedFiles.Add(FileType.IDefineOutputConfiguration, this.IDefineOutputConfigurationFiles);
            fileType2stationChangedFiles.Add(FileType.IDefineFBInstances, this.IDefineFBInstancesFiles);
        }

        /// <summary>
        /// Registers changed file or folder in SCS changed set.
        /// </summary>
        /// <param name="changedFile">Target repository entry.</param>
        public void Register(RepositoryEntryInfo changedFile)
        {
            // Checked before the path is read, so a null entry throws ArgumentNullException and
            // never a NullReferenceException.
            if (changedFile == null)
            {
                throw new ArgumentNullException(nameof(changedFile));
            }

            // SCS Engineering project pattern matches the path: 
            // Source/SCSYYYY/*
            // Project/SCSYYYY/*
            if (!PathPattern.ContainsSCSFolderOfSourcePath.IsMatch(changedFile.Path.RelativePath)
                && !PathPattern.ContainsSCSFolderOfProjectPath.IsMatch(changedFile.Path.RelativePath))
            {
                // Entries outside the SCS Source or Project folders are dropped before
                // IOM.Register runs, so the IOM set never sees non-SCS entries from this class.
                return;
            }

            // The project guid and station name are parsed from the path for every SCS entry, but
            // only the communication I/O branch uses the resulting id.
            var systemStationId = new SystemStationId(new SystemProjectId(changedFile.Path.GetContainedGuidInPath()), changedFile.Path.GetStationName());

            switch (changedFile.NodeKind)
            {
                case NodeKind.File:
                    switch (changedFile.Path.FileType)
                    {
                        case FileType.SCSMeta:
                        case FileType.SCSProjectAtr:
                        case FileType.SCSStnConfEdf:
                        case FileType.SCSProjectProp:
                        case FileType.IDefineOutputConfiguration:
                        case FileType.IDefineFBInstances:
                        case FileType.SCSSafetyData:
                            {
                                // Looks up the collection for this file type in the table, so
                                // adding a case label here also needs a matching table entry in
                                // the constructor.
                                this.fileType2stationChangedFiles[changedFile.Path.FileType].Add(changedFile.Action, new StationChangedFileInfo(changedFile));
                                break;
                            }

                        case FileType.SafetyCommIODefinition:
                        case FileType.SafetyCommIOMeta:
                        {
                            // Both definition and meta files map to the same station id, which is
                            // added once per action even when several files of one station change.
                            var changedSystemStationIds = this.ChangedCommIOs.Get(changedFile.Action);
                            if (!changedSystemStationIds.Contains(systemStationId))
                            {
                                changedSystemStationIds.Add(systemStationId);
                            }

                            // Every file is recorded, even when its station id was already listed,
                            // so the regeneration list gets each changed file.
                            this.ChangedCommIOFiles.Add(changedFile.Action, new StationChangedFileInfo(changedFile));
                                break;
                        }
                    }

                    break;

                case NodeKind.Directory:
                    // The Source folder matcher is tested first, so a path that matches both is
                    // counted only as a Source root folder.
                    if (PathPattern.SCSFolderOfSourcePathMatcher.IsMatch(changedFile.Path.RelativePath))
                    {
                        this.RootFoldersOfSource.Add(changedFile.Action, new StationChangedFileInfo(changedFile));
                    }
                    else if (PathPattern.SCSFolderOfProjectPathMatcher.IsMatch(changedFile.Path.RelativePath))
                    {
                        this.RootFoldersOfProject.Add(changedFile.Action, new StationChangedFileInfo(changedFile));
                    }

                    break;
            }

            // Runs for files and folders alike once the path passed the SCS check above, so the
            // IOM set does its own filtering.
            this.IOM.Register(changedFile);
        }

        /// <summary>
        /// System driven file which should be regenerated in the 3-way merge processing.
        /// </summary>
        /// <param name="changeActionType">Target change action type.</param>
        /// <returns>File path list.</returns>
        public IEnumerable<IStationChangedFileInfo> GetGenerationStatusFiles(ChangeActionType changeActionType)
        {
            // Because we have to handle the short list for the Excel reflection and regeneration,
            // we emulate the "generation message list" concept whould be outputted in 3-way merge.
            var files = new List<IStationChangedFileInfo>();
            // The order of the groups is the order callers receive: IOM files first, then safety
            // CPU definitions, then communication I/O files.
            files.AddRange(this.IOM.IOMNodePropertyFiles.Get(changeActionType).ToArray());
            files.AddRange(this.IOM.IOModuleIOMPropertyFiles.Get(changeActionType).ToArray());
            files.AddRange(this.IOM.IOModuleIOListFiles.Get(changeActionType).ToArray());
            files.AddRange(this.IDefineOutputConfigurationFiles.Get(changeActionType).ToArray());
            files.AddRange(this.IDefineFBInstancesFiles.Get(changeActionType).ToArray());
            files.AddRange(this.ChangedCommIOFiles.Get(changeActionType).ToArray());
            return files;
        }
    }
}
