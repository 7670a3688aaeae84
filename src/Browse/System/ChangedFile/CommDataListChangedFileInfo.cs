using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.ChangedFile
{
    /// <summary>
    /// Changed file information for communication I/O definition
    /// However, the target list is just one file contains communication I/O definition list.
    /// </summary>
    public class CommDataListChangedFileInfo
    {
        public CommDataListId Id { get; private set; }

        public RepositoryEntryInfo EntryInfo { get; private set; }

        /// <summary>
        /// Throws ArgumentNullException on a null entry; the id is taken from the guid in the
        /// entry's path.
        /// </summary>
        public CommDataListChangedFileInfo(RepositoryEntryInfo repoEntryInfo)
        {
            if (repoEntryInfo == null)
            {
                throw new ArgumentNullException(nameof(repoEntryInfo));
            }

            this.Id = new CommDataListId(repoEntryInfo.Path.GetContainedGuidInPath());
            this.EntryInfo = repoEntryInfo;
        }
    }
}
