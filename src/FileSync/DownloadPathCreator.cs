/*
 * Picks which difference entries to download into a root directory. Create keeps an entry when the
 * target path built by GetFullPath exists neither as a file nor as a directory. It also keeps an
 * entry whose path exists but which no maintained item matches through IsIncluded. Existing paths
 * that a maintained item matches are left out. The result is a new dictionary with the same keys
 * and the same DifferenceInfo objects, and the input dictionary is not changed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Welbetor.IA.daltaRix.ChronusENG.IO;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.FileSync
{
    internal class DownloadPathCreator
    {
        public static Dictionary<string, DifferenceInfo> Create(
            string rootDirectoryPath,
            IEnumerable<string> mainteinedItems,
            Dictionary<string, DifferenceInfo> dicDifferenceInfo)
        {
            return new DownloadPathCreator(rootDirectoryPath)
                .Create(mainteinedItems, dicDifferenceInfo);
        }

        private readonly string rootDirectoryPath;

        private DownloadPathCreator(string rootDirectoryPath)
        {
            this.rootDirectoryPath = rootDirectoryPath;
        }

        private Dictionary<string, DifferenceInfo> Create(
            IEnumerable<string> mainteinedItems,
            Dictionary<string, DifferenceInfo> dicDifferenceInfo)
        {
            // An empty maintained list makes All true, so every entry is kept.
            var res = dicDifferenceInfo
                .Where(kvp => !Exist(rootDirectoryPath, kvp.Value) || mainteinedItems
                    .All(mainteinedItem => !GetFullPath(rootDirectoryPath, kvp.Value).IsIncluded(mainteinedItem)))
                .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
            return res;
        }

        private static string GetFullPath(string downloadFolderPath, DifferenceInfo differenceInfo)
        {
            if (!string.IsNullOrEmpty(differenceInfo.filePath) && !string.IsNullOrEmpty(differenceInfo.fileName))
            {
                // Leading separators are trimmed because Path.Combine discards everything before a
                // rooted part. For example, root C:\dl, filePath \sub and fileName a.txt give
                // C:\dl\sub\a.txt rather than \sub\a.txt.
                return Path.Combine(
                    downloadFolderPath,
                    differenceInfo.filePath.TrimStart(Path.DirectorySeparatorChar),
                    differenceInfo.fileName);
            }
            else if (!string.IsNullOrEmpty(differenceInfo.filePath))
            {
                return Path.Combine(
                    downloadFolderPath,
                    differenceInfo.filePath.TrimStart(Path.DirectorySeparatorChar));
            }
            else
            {
                // With an empty filePath only fileName is joined, and if that is empty too the
                // root itself is returned.
                return Path.Combine(
                    downloadFolderPath,
                    differenceInfo.fileName.TrimStart(Path.DirectorySeparatorChar));
            }
        }

        private static bool Exist(string downloadFolderPath, DifferenceInfo differenceInfo)
        {
            var path = GetFullPath(downloadFolderPath, differenceInfo);
            return Directory.Exists(path) || File.Exists(path);
        }
    }
}
