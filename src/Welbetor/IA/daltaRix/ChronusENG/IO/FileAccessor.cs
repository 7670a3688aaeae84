using System;
using System.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.File;

namespace Welbetor.IA.daltaRix.ChronusENG.IO
{
    /// <summary>File access of the working-copy code: existence, deletion (read-only files too), time stamps.</summary>
    public static class FileAccessor
    {
        public static bool Exists(string path)
        {
            return File.Exists(path);
        }

        public static void DeleteFile(string path)
        {
            FileOperator.DeleteFile(path, true);
        }

        public static void SetLastWriteTimeUtc(string path, DateTime lastWriteTimeUtc)
        {
            File.SetLastWriteTimeUtc(path, lastWriteTimeUtc);
        }
    }
}
