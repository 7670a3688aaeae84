using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Welbetor.IA.daltaRix.ChronusENG.IO
{
    /// <summary>
    /// Joins and compares paths of three kinds: repository-relative paths, which use '\' as their
    /// separator on every platform; local file paths, which use the platform's separator; and
    /// URIs, which use '/'. The first part of a path tells its kind.
    /// </summary>
    public static class PathExtension
    {
        /// <summary>
        /// The separator of repository-relative paths.
        /// </summary>
        private const char RelativePathSeparator = '\\';

        private const char UriSeparator = '/';

        private static readonly char[] Separators = { '\\', '/' };

        /// <summary>
        /// Combines the parts into one path; empty parts are skipped, separators at the joints are
        /// not doubled.
        /// <para>A first part with a scheme ("net.tcp://...") makes a URI: the parts are joined with
        /// '/', and a '\' in them (also escaped as %5C) becomes '/'. A first part that is a rooted
        /// local path, or holds the platform's separator, makes a local path: the parts are joined
        /// with the platform's separator, and a '\' in them becomes that separator. Any other first
        /// part makes a repository-relative path, joined with '\'.</para>
        /// </summary>
        /// <param name="paths">The parts of the path.</param>
        /// <returns>The combined path.</returns>
        /// <exception cref="ArgumentNullException">paths or one of its parts is null.</exception>
        public static string Combine(params string[] paths)
        {
            if (paths == null)
            {
                throw new ArgumentNullException("paths");
            }
            if (paths.Any(x => x == null))
            {
                throw new ArgumentNullException("paths", "A part of the path is null.");
            }

            string first = paths.FirstOrDefault(x => x.Length > 0);
            if (first == null)
            {
                return string.Empty;
            }

            char separator;
            if (first.Contains("://"))
            {
                separator = UriSeparator;
            }
            else if (Path.IsPathRooted(first) || first.IndexOf(Path.DirectorySeparatorChar) >= 0)
            {
                separator = Path.DirectorySeparatorChar;
            }
            else
            {
                separator = RelativePathSeparator;
            }

            string result = null;
            foreach (string path in paths.Where(x => x.Length > 0))
            {
                if (result == null)
                {
                    result = path;
                    continue;
                }
                string part = path;
                if (separator == UriSeparator)
                {
                    part = part.Replace("%5C", "/").Replace("%5c", "/");
                }
                part = part.Replace(RelativePathSeparator, separator).TrimStart(Separators);
                result = result.TrimEnd(Separators) + separator + part;
            }
            return result;
        }

        /// <summary>
        /// Combines this path with the parts that follow it, as <see cref="Combine(string[])"/> does.
        /// </summary>
        /// <param name="path">The first part of the path.</param>
        /// <param name="paths">The parts that follow it.</param>
        /// <returns>The combined path.</returns>
        public static string Combine(this string path, params string[] paths)
        {
            return Combine(new[] { path }.Concat(paths).ToArray());
        }

        /// <summary>
        /// Gets the longest path that all the paths start with, cut at a separator
        /// ('\' or '/'); for example, a\b\x and a\b\y\z share a\b.
        /// </summary>
        /// <param name="paths">The paths.</param>
        /// <returns>The common path; empty if the paths share no folder.</returns>
        /// <exception cref="ArgumentNullException">paths is null.</exception>
        public static string GetLongestCommonPath(this IEnumerable<string> paths)
        {
            if (paths == null)
            {
                throw new ArgumentNullException("paths");
            }

            string common = null;
            foreach (string path in paths)
            {
                if (common == null)
                {
                    common = path;
                    continue;
                }

                int length = 0;
                while (length < common.Length && length < path.Length && common[length] == path[length])
                {
                    length++;
                }

                // The shared part ends at a whole folder only where both paths end there or go on
                // with a separator; otherwise it is cut back to the last separator.
                bool commonEnds = length == common.Length || Separators.Contains(common[length]);
                bool pathEnds = length == path.Length || Separators.Contains(path[length]);
                if (!(commonEnds && pathEnds))
                {
                    length = length == 0 ? 0 : Math.Max(common.LastIndexOfAny(Separators, length - 1), 0);
                }
                common = common.Substring(0, length).TrimEnd(Separators);
            }
            return common ?? string.Empty;
        }
    }
}
