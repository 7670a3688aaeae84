using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Collection;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.ChangedFile
{
    /// <summary>
    /// Holds changed HIS station folders and trend and graphic backup files, per change action; no
    /// station path filter is applied up front.
    /// </summary>
    public class HISChangedFileSet
    {
        /// <summary>
        /// Gets or sets list of file names of station root folders
        /// </summary>
        public ChangedFileDictionary<StationChangedFileInfo> StationRootFolders { get; private set; }
        /// <summary>
        /// Gets or sets lists of backup file of trend definition in SYSC HIS.
        /// </summary>
        public ChangedFileDictionary<StationChangedFileInfo> TrendFiles { get; private set; }
        /// <summary>
        /// Gets or sets lists of backup file of graphic definition in SYSC HIS.
        /// </summary>
        public ChangedFileDictionary<StationChangedFileInfo> GraphicFiles { get; private set; }

        public HISChangedFileSet()
        {
            this.StationRootFolders = new ChangedFileDictionary<StationChangedFileInfo>();
            this.TrendFiles = new ChangedFileDictionary<StationChangedFileInfo>();
            this.GraphicFiles = new ChangedFileDictionary<StationChangedFileInfo>();
        }

        /// <summary>
        /// Registers changed file or folder in HIS changed set.
        /// </summary>
        /// <param name="changedFile">Target repository entry.</param>
        public void Register(RepositoryEntryInfo changedFile)
        {
            if (changedFile == null)
            {
                throw new global::System.ArgumentNullException(nameof(changedFile));
            }

            // Files that match neither trend nor graphic pattern, and folders that are not station
            // roots, are ignored.
            switch (changedFile.NodeKind)
            {
                case NodeKind.File:
                    // Trend is tested first, so a path that matches both patterns is counted only
                    // as a trend file.
                    if (PathPattern.ProjectHISTrendFilePathMatcher.IsMatch(changedFile.Path.RelativePath))
                    {
                        this.TrendFiles.Get(changedFile.Action).Add(new StationChangedFileInfo(changedFile));
                    }
                    else if (PathPattern.ProjectHISGraphicFilePathMatcher.IsMatch(changedFile.Path.RelativePath))
                    {
                        this.GraphicFiles.Get(changedFile.Action).Add(new StationChangedFileInfo(changedFile));
                    }

                    break;

                case NodeKind.Directory:
                    if (PathPattern.ProjectHISFolderOnlyPathMatcher.IsMatch(changedFile.Path.RelativePath))
                    {
                        this.StationRootFolders.Get(changedFile.Action).Add(new StationChangedFileInfo(changedFile));
                    }

                    break;

                default:
                    break;
            }
        }
    }
}
