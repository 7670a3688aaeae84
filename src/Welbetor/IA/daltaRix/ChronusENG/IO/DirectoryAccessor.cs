using System.IO;
using System.Threading;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.File;

namespace Welbetor.IA.daltaRix.ChronusENG.IO
{
    /// <summary>Folder access of the working-copy code: existence and deletion of a whole tree (read-only files too).</summary>
    public static class DirectoryAccessor
    {
        public static bool Exists(string path)
        {
            return Directory.Exists(path);
        }

        public static void DeleteFolder(string path)
        {
            DeleteFolder(path, 1);
        }

        /// <summary>Deletes the tree, trying up to tryCount times while a file of it is still in use; the last failure is thrown.</summary>
        public static void DeleteFolder(string path, int tryCount)
        {
            for (int i = 1; ; i++)
            {
                try
                {
                    FileOperator.DeleteDirectory(path, true);
                    return;
                }
                catch (IOException)
                {
                    if (i >= tryCount)
                    {
                        throw;
                    }
                    Thread.Sleep(100);
                }
            }
        }
    }
}
