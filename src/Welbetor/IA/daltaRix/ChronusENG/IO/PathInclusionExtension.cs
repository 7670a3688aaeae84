using System;
using System.IO;

namespace Welbetor.IA.daltaRix.ChronusENG.IO
{
    /// <summary>
    /// Tells whether a local path lies inside another one.
    /// </summary>
    public static class PathInclusionExtension
    {
        private static readonly char[] Separators = { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };

        /// <summary>
        /// Whether this path is the given folder itself or lies below it; both are made full
        /// first, and the case of letters is ignored, as for Windows paths.
        /// </summary>
        /// <param name="path">The path to test.</param>
        /// <param name="folderPath">The folder that may hold it.</param>
        /// <returns>true if the path is the folder or inside it.</returns>
        public static bool IsIncluded(this string path, string folderPath)
        {
            string full = Path.GetFullPath(path).TrimEnd(Separators) + Path.DirectorySeparatorChar;
            string folder = Path.GetFullPath(folderPath).TrimEnd(Separators) + Path.DirectorySeparatorChar;
            return full.StartsWith(folder, StringComparison.OrdinalIgnoreCase);
        }
    }
}
