/*
 * Adds a message kind to a station changed-file record; the FCS set builds one for each changed
 * Annunciator.gz or OperatorGuide.gz message file, choosing the kind from the file name.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.ChangedFile
{
    public class FCSMessageChangedFileInfo : StationChangedFileInfo
    {
        /// <summary>
        /// Set once by the constructor and read-only afterwards.
        /// </summary>
        public MessageType Type { get; private set; }

        public FCSMessageChangedFileInfo(RepositoryEntryInfo entryInfo, MessageType type)
            : base(entryInfo)
        {
            if (entryInfo == null)
            {
                throw new ArgumentNullException(nameof(entryInfo));
            }

            this.Type = type;
        }
    }
}
