using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.FileSync
{
    /// <summary>
    /// Reserved
    /// </summary>
    public class IndexInfo
    {
        /// <summary>
        /// A plain data holder with public fields. It has no defaults, so the strings and FileData
        /// start as null.
        /// </summary>
        public long SyncId;			// the latest SyncId of each file
        public string FileName;		// file name
        public string FilePath;		// file path
        public long FileSize;		// file size(byte)
        public DateTime LastUpdatedTime;	// last updated time
        public byte[] FileData;		// file data
    }
}
