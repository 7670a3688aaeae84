/*
 * Deletes every file and folder under a root directory except the maintained items, which are left
 * in place. The static Cleanup wraps the root in an instance. That instance's Cleanup returns at
 * once when the root is missing, and otherwise hands SearchEntriesToDelete two callbacks, one that
 * deletes a file and one that deletes a whole directory. Entries are deleted as the walk finds
 * them. The first failure is rethrown as FileSyncServiceException and stops the walk, and
 * deletions made before it stay done.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Welbetor.IA.daltaRix.ChronusENG.IO;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.FileSync
{
    /// <summary>
    /// <para>
    /// No need to be serializable.
    /// </para>
    /// </summary>
    internal class DownloadDirectoryCleaner
    {
        public static void Cleanup(string rootDirectoryPath, IEnumerable<string> mainteinedItems)
        {
            new DownloadDirectoryCleaner(rootDirectoryPath)
                .Cleanup(mainteinedItems);
        }

        private readonly string rootDirectoryPath;

        private DownloadDirectoryCleaner(string rootDirectoryPath)
        {
            this.rootDirectoryPath = rootDirectoryPath;
        }

        private void Cleanup(IEnumerable<string> mainteinedItems)
        {
            if (!Directory.Exists(rootDirectoryPath))
            {
                return;
            }
            // With an empty maintained list nothing matches, so every top-level file is deleted
            // and every subdirectory is removed whole.
            SearchEntriesToDelete(
                rootDirectoryPath,
                mainteinedItems,
                filePath =>
                {
                    try
                    {
                        File.Delete(filePath);
                    }
                    catch (Exception e)
                    {
                        throw new FileSyncServiceException(ErrorCodeDetailServerServiceFileSyncService.FileAccessError, e.Message, e);
                    }
                },
                directoryPath =>
                {
                    try
                    {
                        // A recursive delete is reached only for a directory that no maintained
                        // item matches in either direction.
                        Directory.Delete(directoryPath, true);
                    }
                    catch (Exception e)
                    {
                        throw new FileSyncServiceException(ErrorCodeDetailServerServiceFileSyncService.DirectoryAccessError, e.Message, e);
                    }
                });
        }

        private static void SearchEntriesToDelete(
            string directoryPath,
            IEnumerable<string> mainteinedItems,
            Action<string> onFileFound,
            Action<string> onDirecotryFound)
        {
            // GetFiles returns a finished array, so deleting inside the loop does not disturb the
            // listing. The maintained list is enumerated again for each entry checked.
            foreach (var file in Directory.GetFiles(directoryPath, "*", SearchOption.TopDirectoryOnly)
                .Where(file => !mainteinedItems.Any(mainteinedItem => file.IsIncluded(mainteinedItem))))
            {
                onFileFound(file);
            }
            foreach (var subDirPath in Directory.GetDirectories(directoryPath, "*", SearchOption.TopDirectoryOnly))
            {
                if (mainteinedItems.Any(mainteinedItem => subDirPath.IsIncluded(mainteinedItem)))
                {
                    continue;
                }
                // When the reverse IsIncluded check matches, the directory is walked rather than
                // deleted, so only its unmatched entries are removed.
                if (mainteinedItems.Any(mainteinedItem => mainteinedItem.IsIncluded(subDirPath)))
                {
                    SearchEntriesToDelete(subDirPath, mainteinedItems, onFileFound, onDirecotryFound);
                    continue;
                }
                onDirecotryFound(subDirPath);
            }
        }
    }
}
