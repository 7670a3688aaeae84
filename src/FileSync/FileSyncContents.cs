/*
 * Shared constants for file sync: table names, size and count limits, and a path filter for VP.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.FileSync
{
    public static class FileSyncContents
    {
        public const string FILESYNC_INDEX_TABLE_NAME = "IndexInfo";
        public const string FILESYNC_SYNCINFO_TABLE_NAME = "SyncInfo";
        
        public const int FILESYNC_MAXBUFFER_SIZE  = 1366553500;
        /// <summary>
        /// Regex alternatives separated by |; in this verbatim string each \\ is a regex-escaped
        /// backslash.
        /// </summary>
        public const string FILTER_OBJECTIVE_STRING_FOR_VP = @"\\master\\|\\.svn\\|\\ALock.txt|\\StnGenLock.txt|\\BackupLock.txt";
            
        public const long MAX_REGISTER_COUNT = 64;

        public const int DOWNLOAD_UNIT_MAX_FILE_COUNT = 5;
        public const int UPLOAD_UNIT_MAX_FILE_COUNT  = 5;
    }
}
