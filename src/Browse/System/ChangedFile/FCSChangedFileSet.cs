using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Collection;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Collection;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.ChangedFile
{
    /// <summary>
    /// Collects the changed files and folders under FCS station folders of the VP source tree,
    /// grouped per change action.
    /// </summary>
    public class FCSChangedFileSet
    {
        /// <summary>
        /// FCS folders depth in SourceVP: Depth0:Source/Depth1:SCS issue day/Depth2:SCS issue days/Depth3:SCS issue No./
        /// Depth4:Project/Depth5:SCS issue day/Depth6:SCS issue days/Depth7: SCS issue No. 
        /// </summary>
        private const int FCSSubFolderDepth = 8;

        /// <summary>
        /// SystemBinding.xml file depth in FCS folder: "Source/" + "{SCS project base day}/" + "{SCS project base day with sub-number}/" 
        /// + "{SCS project base day with sub-number with suffix}/" + "Project/" + "{SCS project revision base day}/" + "{SCS project revision base day with sub-number}/" 
        /// + "{SCS project revision base day with sub-number with suffix}/" + "FCS000A/" + " + Binding/" + "SystemBinding.xml"
        /// </summary>
        private const int SystemBindingFileDepth = 9;

        /// <summary>
        /// DrawingSheetProperty.xml file depth in FCS folder: "Source/" + "{SCS project base day}/" + "{SCS project base day with sub-number}/" 
        /// + "{SCS project base day with sub-number with suffix}/" + "Project/" + "{SCS project revision base day}/" + "{SCS project revision base day with sub-number}/" 
        /// + "{SCS project revision base day with sub-number with suffix}/" + "FCS000A/" + " + Binding/" + "DrawingSheetProperty.xml"
        /// </summary>
        private const int DrPropertySheetFileDepth = 9;

        /// <summary>
        /// Gets or sets list of file names of station root folders
        /// </summary>
        public ChangedFileDictionary<StationChangedFileInfo> StationRootFolders { get; private set; }
        /// <summary>
        /// Gets or sets list of file names of I/O write stations IOM property details in FCS.
        /// </summary>
        public IOMChangedFileSet IOM { get; private set; }
        /// <summary>
        /// Gets or sets list of file names of bind elements in System File.
        /// </summary>
        public ChangedFileDictionary<StationChangedFileInfo> DrawingModuleFiles { get; private set; }
        /// <summary>
        /// Gets or sets list of file names of SystemBinding.xml
        /// </summary>
        public ChangedFileDictionary<StationChangedFileInfo> SystemBindingFiles { get; private set; }
        /// <summary>
        /// Gets or sets list of file names of DrawingSheetProperty.xml
        /// </summary>
        public ChangedFileDictionary<StationChangedFileInfo> DrPropertySheetFiles { get; private set; }

        /// <summary>
        /// Gets or sets list of changed communication I/O file names in FCS.
        /// </summary>
        public ChangedFileDictionary<StationChangedFileInfo> ChangedCommIOFiles { get; private set; }
        /// <summary>
        /// Gets or sets list of changed message definition file names in FCS.
        /// </summary>
        public ChangedFileDictionary<StationChangedFileInfo> ChangedMessageFiles { get; private set; }
        /// <summary>
        /// Gets or sets list of changed switch file names in FCS.
        /// </summary>
        public ChangedFileDictionary<StationChangedFileInfo> ChangedSwitchFiles { get; private set; }
        /// <summary>
        /// Gets or sets list of changed message definition file names in FCS.
        /// </summary>
        public ChangedFileDictionary<FCSMessageChangedFileInfo> MessageFiles { get; private set; }
        /// <summary>
        /// Gets or sets list of changed FCS data definition meta file names (FCDMeta.xml);
        /// which are written by FCS(...Meta.xml)
        /// </summary>
        public ChangedFileDictionary<StationChangedFileInfo> FCSMetaFiles { get; private set; }
        /// <summary>
        /// Gets or sets list of sequence library meta file names (includes path)
        /// </summary>
        public ChangedFileDictionary<FCSSequenceLibraryChangedFileInfo> SequenceLibraryMetaFiles { get; private set; }
        /// <summary>
        /// Gets or sets list of sequence library file names (includes path)
        /// </summary>
        public ChangedFileDictionary<StationChangedFileInfo> SequenceLibraryFiles { get; private set; }

        /// <summary>
        /// Gets/Sets the changed communication I/O ids in FCS.
        /// </summary>
        public ChangedFileDictionary<SystemStationId> ChangedCommIOs { get; private set; }
        /// <summary>
        /// Gets/Sets the changed message ids in FCS.
        /// </summary>
        public ChangedFileDictionary<SystemStationId> ChangedMessages { get; private set; }
        /// <summary>
        /// Gets/Sets the changed switch ids in FCS.
        /// </summary>
        public ChangedFileDictionary<SystemStationId> ChangedSwitches { get; private set; }
        /// <summary>
        /// Gets/Sets the changed function block ids in FCS.
        /// </summary>
        public ChangedFileDictionary<SystemStationId> ChangedFunctionBlocks { get; private set; }
        /// <summary>
        /// Gets/Sets the changed sequence library IDs in FCS.
        /// </summary>
        public ChangedFileDictionary<SystemStationId> ChangedSequenceLibraries { get; private set; }

        /// <summary>
        /// Every collection is created here, so getters never return null, even before anything is
        /// registered.
        /// </summary>
        public FCSChangedFileSet()
        {
            this.StationRootFolders = new ChangedFileDictionary<StationChangedFileInfo>();
            // The IOM set gets the VP project type, unlike the SCS set, which gives it RS.
            this.IOM = new IOMChangedFileSet(Services.Browse.System.Enums.SystemProjectType.VP);
            this.DrawingModuleFiles = new ChangedFileDictionary<StationChangedFileInfo>();
            this.SystemBindingFiles = new ChangedFileDictionary<StationChangedFileInfo>();
            this.DrPropertySheetFiles = new ChangedFileDictionary<StationChangedFileInfo>();
            this.MessageFiles = new ChangedFileDictionary<FCSMessageChangedFileInfo>();
            this.FCSMetaFiles = new ChangedFileDictionary<StationChangedFileInfo>();
            this.ChangedCommIOFiles = new ChangedFileDictionary<StationChangedFileInfo>();
            this.ChangedMessageFiles = new ChangedFileDictionary<StationChangedFileInfo>();
            this.ChangedSwitchFiles = new ChangedFileDictionary<StationChangedFileInfo>();
            this.SequenceLibraryMetaFiles = new ChangedFileDictionary<FCSSequenceLibraryChangedFileInfo>();
            this.SequenceLibraryFiles = new ChangedFileDictionary<StationChangedFileInfo>();
            this.ChangedCommIOs = new ChangedFileDictionary<SystemStationId>();
            this.ChangedMessages = new ChangedFileDictionary<SystemStationId>();
            this.ChangedSwitches = new ChangedFileDictionary<SystemStationId>();
            this.ChangedFunctionBlocks = new ChangedFileDictionary<SystemStationId>();
            this.ChangedSequenceLibraries = new ChangedFileDictionary<SystemStationId>();
        }

        /// <summary>
        /// Registers changed file or folder in FCS changed set.
        /// </summary>
        /// <param name="changedFile">Target repository entry.</param>
        public void Register(RepositoryEntryInfo changedFile)
        {
            if (changedFile == null)
            {
                throw new ArgumentNullException(nameof(changedFile));
            }

            // FCS pattern matches the path: Source/consists_VP/FCSXXXX/*.
            if (!IsFCS(changedFile))
            {
                return;
            }

            switch (changedFile.NodeKind)
            {
                case NodeKind.File:
                    this.RegisterFile(changedFile);
                    break;

                case NodeKind.Directory:
                    this.RegisterFolder(changedFile);
                    break;
            }

            // Called after the file or folder handling for every FCS entry, so the IOM set sees
            // folders as well as files.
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
            
            // Indexer access here; the same order fixes the output order: drawings, comm I/O,
            // messages, switches, sequence libraries, then IOM files.
            files.AddRange(this.DrawingModuleFiles[changeActionType].ToArray());
            files.AddRange(this.ChangedCommIOFiles[changeActionType].ToArray());
            files.AddRange(this.ChangedMessageFiles[changeActionType].ToArray());
            files.AddRange(this.ChangedSwitchFiles[changeActionType].ToArray());
            files.AddRange(this.SequenceLibraryFiles[changeActionType].ToArray());
            files.AddRange(this.IOM.IOMNodePropertyFiles[changeActionType].ToArray());
            files.AddRange(this.IOM.IOModuleIOMPropertyFiles[changeActionType].ToArray());
            files.AddRange(this.IOM.IOModuleIOListFiles[changeActionType].ToArray());
            files.AddRange(this.IOM.IOModuleSegmentDefFiles[changeActionType].ToArray());
            return files;
        }

        private void RegisterFile(RepositoryEntryInfo changedFile)
        {
            // Built for every file; only the switch, drawing, comm I/O, message and
            // sequence-library branches use it.
            var systemStationId = new SystemStationId(new SystemProjectId(changedFile.Path.GetContainedGuidInPath()), changedFile.Path.GetStationName());

            // This chain is exclusive: a path that is both a binding file and a meta file is
            // counted only as the binding file.
            if (IsSystemBindingFile(changedFile))
            {
                this.SystemBindingFiles.Get(changedFile.Action).Add(new StationChangedFileInfo(changedFile));
            }
            else if (IsDrPropertySheetFile(changedFile))
            {
                this.DrPropertySheetFiles.Get(changedFile.Action).Add(new StationChangedFileInfo(changedFile));
            }
            else if (PathPattern.FCSMetaFilePathMatcher.IsMatch(changedFile.Path.RelativePath))
            {
                this.FCSMetaFiles.Get(changedFile.Action).Add(new StationChangedFileInfo(changedFile));
            }
            else if (PathPattern.FCSSequenceLibraryFileUnderTypeFolderPathMatcher.IsMatch(changedFile.Path.RelativePath))
            {
                // Because Logic folder (or link target folder) includes sequence-related files.
                this.ChangedSequenceLibraries[changedFile.Action].AddIfNotContains(systemStationId);
            }

            // Any file type not listed here adds nothing beyond what the chain above recorded.
            switch (changedFile.Path.FileType)
            {
                case FileType.FCSDrawing:
                    var changedFunctionBlocks = this.ChangedFunctionBlocks.Get(changedFile.Action);
                    if (!changedFunctionBlocks.Contains(systemStationId))
                    {
                        changedFunctionBlocks.Add(systemStationId);
                    }

                    this.DrawingModuleFiles.Get(changedFile.Action).Add(new StationChangedFileInfo(changedFile));
                    break;

                case FileType.FCSSwitch:
                    var changedSwitches = this.ChangedSwitches.Get(changedFile.Action);
                    if (!changedSwitches.Contains(systemStationId))
                    {
                        changedSwitches.Add(systemStationId);
                    }

                    this.ChangedSwitchFiles.Add(changedFile.Action, new StationChangedFileInfo(changedFile));
                    break;

                case FileType.CommIOMeta:
                case FileType.CommDefinition:
                    var changedCommIOs = this.ChangedCommIOs.Get(changedFile.Action);
                    if (!changedCommIOs.Contains(systemStationId))
                    {
                        changedCommIOs.Add(systemStationId);
                    }

                    this.ChangedCommIOFiles.Add(changedFile.Action, new StationChangedFileInfo(changedFile));
                    break;

                case FileType.FCSMessage:
                    var changedMessages = this.ChangedMessages.Get(changedFile.Action);
                    if (!changedMessages.Contains(systemStationId))
                    {
                        changedMessages.Add(systemStationId);
                    }

                    // Exact, case-sensitive name compare; a message file with any other name still
                    // counts in ChangedMessages and ChangedMessageFiles but not in MessageFiles.
                    if (changedFile.Path.FileName == "Annunciator.gz")
                    {
                        this.MessageFiles.Get(changedFile.Action).Add(new FCSMessageChangedFileInfo(changedFile, MessageType.Annunciator));
                    }
                    else if (changedFile.Path.FileName == "OperatorGuide.gz")
                    {
                        this.MessageFiles.Get(changedFile.Action).Add(new FCSMessageChangedFileInfo(changedFile, MessageType.OperatorGuide));
                    }

                    this.ChangedMessageFiles.Add(changedFile.Action, new StationChangedFileInfo(changedFile));
                    break;

                case FileType.FCSSequenceLibraryMeta:
                    this.SequenceLibraryMetaFiles[changedFile.Action].Add(new FCSSequenceLibraryChangedFileInfo(changedFile));
                    break;

                case FileType.FCSSequenceLibrary:
                    this.SequenceLibraryFiles[changedFile.Action].Add(new StationChangedFileInfo(changedFile));
                    break;
            }
        }

        private void RegisterFolder(RepositoryEntryInfo changedFile)
        {
            // Only the FCS station folder itself is recorded; changed subfolders fall through with
            // no effect.
            if (PathPattern.SourceFCSFolderOnlyPathMatcher.IsMatch(changedFile.Path.RelativePath))
            {
                this.StationRootFolders.Get(changedFile.Action).Add(new StationChangedFileInfo(changedFile));
            }
        }

        /// <summary>
        /// Determines whether the specified changed is VP station.
        /// </summary>
        /// <param name="changed">Target changed file/folder info.</param>
        /// <returns>true, if the changed is VP station, false otherwise.</returns>
        private static bool IsFCS(RepositoryEntryInfo changed)
        {
            // Both patterns must match for the entry to count as an FCS entry; the list order
            // gives the order they are checked in.
            var patterns = new List<string>
            {
                FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME,
                "FCS[0-9]{4}"
            };

            return changed.Path.IsMatchedPattern(patterns);
        }

        /// <summary>
        /// Determines whether the specified changed is system binding file.
        /// </summary>
        /// <param name="changed">Target changed file/folder info.</param>
        /// <returns>true, if the changed is FCS folder directly under Binding folder, false otherwise.</returns>
        private static bool IsSystemBindingFile(RepositoryEntryInfo changed)
        {
            // Depth is tested first, so a SystemBinding.xml at any other depth is not counted even
            // when the patterns match.
            if (changed.Path.GetDepth() != SystemBindingFileDepth)
            {
                return false;
            }

            var patterns = new List<string>
            {
                FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME,
                "FCS[0-9]{4}",
                FolderStructureDefinition.BINDING_FOLDER_NAME,
                "SystemBinding.xml$"
            };

            return changed.Path.IsMatchedPattern(patterns);
        }

        /// <summary>
        /// Determines whether the specified changed is drawing property sheet file.
        /// </summary>
        /// <param name="changed">Target changed file/folder info.</param>
        /// <returns>true, if the changed is FCS folder directly under Binding folder, false otherwise.</returns>
        private static bool IsDrPropertySheetFile(RepositoryEntryInfo changed)
        {
            // Uses the same depth as SystemBinding.xml, so both files are expected straight under
            // the Binding folder.
            if (changed.Path.GetDepth() != DrPropertySheetFileDepth)
            {
                return false;
            }

            var patterns = new List<string>
            {
                FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME,
                "FCS[0-9]{4}",
                FolderStructureDefinition.BINDING_FOLDER_NAME,
                "DrawingSheetProperty.xml$"
            };

            return changed.Path.IsMatchedPattern(patterns);
        }

        /// <summary>
        /// Determines whether the specified changed is FCS folder under Station root.
        /// </summary>
        /// <param name="changed">Target changed file/folder info.</param>
        /// <param name="folderName">FCS non-IO write station folder name.</param>
        /// <returns>true, if the changed is forulder directly under the target folder, false otherwise.</returns>
        private static bool IsFCSFolder(RepositoryEntryInfo changed, string folderName)
        {
            // Only entries at the depth of the station folder can match, so files deeper inside
            // are rejected before pattern matching.
            if (changed.Path.GetDepth() != FCSSubFolderDepth)
            {
                return false;
            }

            var patterns = new List<string>
            {
                FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME,
                "FCS[0-9]{4}",
                folderName,
            };

            return changed.Path.IsMatchedPattern(patterns);
        }
    }
}
