using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.ChangedFile
{
    /// <summary>
    /// Changed file information for I/O list
    /// However, the target list is just one file contains the list.
    /// </summary>
    public class IOListChangedFileInfo
    {
        public IOListId Id { get; private set; }

        public RepositoryEntryInfo EntryInfo { get; private set; }

        /// <summary>
        /// Throws ArgumentNullException on a null entry; the id comes from the guid in the entry's
        /// path.
        /// </summary>
        public IOListChangedFileInfo(RepositoryEntryInfo repoEntryInfo)
        {
            if (repoEntryInfo == null)
            {
                throw new ArgumentNullException(nameof(repoEntryInfo));
            }

            this.Id = new IOListId(repoEntryInfo.Path.GetContainedGuidInPath());
            this.EntryInfo = repoEntryInfo;
        }
    }
}
