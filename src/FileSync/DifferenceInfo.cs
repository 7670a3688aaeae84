using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.FileSync
{
    public class DifferenceInfo
    {
        public accessmode accessmode;
        public int fileid;				// fileId
        public string fullname;			// full path of the file
        public long syncId;			    // syncId
        public string fileName;	    	// file name
        public string filePath;			// file path
        public Int64 fileSize;			// file size (byte)
        public Int64 fileAttribute;			// file attribute:(reserved)
        public DateTime lastUpdatedTime;	// last updated time: (UTC)
        public byte[] fileData;		// file data

        /// <summary>
        /// A new record defaults to NOCHANGED with empty names. fullname and fileData stay null.
        /// </summary>
        public DifferenceInfo()
        {
            accessmode = accessmode.NOCHANGED;
            fileSize = 0;
            syncId = 0;
            fileName = "";		// file name
            filePath = "";			// file path
            fileAttribute = 0;
        }

        /// <summary>
        /// Releases the content buffer while keeping the metadata.
        /// </summary>
        public void ClearFileData()
        {
            fileData = null;
        }
    }
}
