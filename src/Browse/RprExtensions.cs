/*
 * Answers questions about a repository path held in Rpr.RelativePath. It picks segments by
 * position, counts them and derives the parent. It also tests extension, prefix, substring and
 * regular-expression matches, and classifies a path by the FolderStructureDefinition folder it
 * starts with. Apart from GetFileName, the segment accessors drop empty entries, so leading or
 * doubled separators add no levels. GUID tests delegate to the matchers in PathPattern. Station
 * and sequence library type lookups read a fixed segment position chosen by the path layout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using System.Text.RegularExpressions;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse
{
    /// <summary>
    /// Extension methods that read an Rpr relative path as segments split on the repository separator
    /// '\'; every accessor throws on a null rpr.
    /// </summary>
    public static class RprExtensions
    {
        #region constants for GrabFrom2charOfGuidFolderName()

        /// <summary>
        /// These index a GUID folder set split on the separator. Element 0 is the two-character
        /// folder and element 1 the GUID folder, whose first two characters (start 0, length 2) are
        /// compared with it.
        /// </summary>
        private const int SPLIT_INDEX_2CHAR_OF_GUID = 0;
        private const int SPLIT_INDEX_GUID = 1;
        private const int SUBSTRING_INDEX_GUID_START = 0;
        private const int SUBSTRING_INDEX_GUID_2CHAR = 2;

        #endregion constants for GrabFrom2charOfGuidFolderName()

        #region constants for station name

        /// <summary>
        /// Position of the station folder among non-empty path segments, counted from 0.
        /// </summary>
        private const int SPLIT_INDEX_STATION_FOLDER = 6;

        #endregion

        #region constants for sequence library type accessors

        /// <summary>
        /// Segment positions of the sequence library type folder in the two layouts
        /// GetSequenceLibraryType recognizes: 4 for the library navigator layout, 8 for the FCS
        /// layout.
        /// </summary>
        private const int SPLIT_INDEX_SEQ_LIB_TYPE_FOLDER_FOR_LIBRARY_NAVIGATOR = 4;
        private const int SPLIT_INDEX_SEQ_LIB_TYPE_FOLDER_FOR_FCS = 8;

        #endregion

        #region public

        public static string GetFileName(this Rpr rpr)
        {
            if (rpr == null)
            {
                throw new ArgumentNullException("rpr");
            }
            // TrimEnd drops a trailing separator so a folder path still yields its own name: A\B\
            // gives B. Empty entries are not removed, so an empty path gives an empty string
            // rather than throwing.
            return rpr.RelativePath.TrimEnd('\\').Split('\\').Last();
        }

        public static string GetFileNameAt(this Rpr rpr, int depth)
        {
            if (rpr == null)
            {
                throw new ArgumentNullException("rpr");
            }
            // RemoveEmptyEntries makes depth count only real segments, so \A\B\C and A\B\C both
            // give B at depth 1.
            var splittedRpr = rpr.RelativePath.Split
                    (new char[] { '\\' }, 
                     StringSplitOptions.RemoveEmptyEntries);
            // A negative or too-large depth returns null instead of throwing; depth 3 on A\B\C is
            // one such case.
            if (depth < 0 || splittedRpr.Count() <= depth)
            {
                return null;
            }
            return splittedRpr[depth];
        }

        /// <summary>
        /// [upmost -> leaf]で順に格納したIListを返す
        /// </summary>
        public static IList<string> GetFileNames(this Rpr rpr)
        {
            if (rpr == null)
            {
                throw new ArgumentNullException("rpr");
            }
            // The string[] returned satisfies IList but has fixed size, so Add or Remove on it
            // throws NotSupportedException.
            return rpr.RelativePath.Split
                    (new char[] { '\\' }, 
                     StringSplitOptions.RemoveEmptyEntries);
        }

        public static Rpr GetParent(this Rpr rpr)
        {
            if (rpr == null)
            {
                throw new ArgumentNullException("rpr");
            }
            // Prefixing a separator roots the path so GetDirectoryName strips exactly the last
            // segment. With '\' as separator, A\B becomes \A\B and the parent is \A, keeping the
            // leading separator.
            var parent = Path.GetDirectoryName(Path.DirectorySeparatorChar + rpr.RelativePath.Replace('\\', Path.DirectorySeparatorChar));
            // Only a path that reduces to the bare root, such as an empty relative path, gets null
            // here and yields the parameterless Rpr.
            if (parent == null)
            {
                return new Rpr();
            }
            return new Rpr(parent);
        }

        public static bool HasExtension(this Rpr rpr, string extension)
        {
            if (rpr == null)
            {
                throw new ArgumentNullException("rpr");
            }
            if (extension == null)
            {
                return false;
            }
            // GetExtension includes the dot and returns an empty string, not null, when the path
            // has no extension.
            var actualExtension = Path.GetExtension(rpr.RelativePath);
            if (actualExtension == null)
            {
                return false;
            }
            // The match is ordinal and case-sensitive, so the argument must carry the dot and
            // exact case: .docx matches but docx and .DOCX do not.
            return actualExtension == extension;
        }

        public static bool IsSubentryOrSameOf(this Rpr rpr, Rpr folder)
        {
            // Only folder is null-checked here, and a root folder counts as containing every path.
            ArgumentChecker.CheckNull(folder, "folder");

            if (folder.IsRoot)
            {
                return true;
            }
            if (rpr.RelativePath.Equals(folder.RelativePath))
            {
                return true;
            }
            // Appending the separator keeps siblings with a shared prefix apart, so A\BC is not
            // under A\B while A\B\C is.
            return rpr.RelativePath.StartsWith(folder.RelativePath + '\\');
        }

        public static bool Contains(this Rpr rpr, IEnumerable<string> splittedPartialPath)
        {
            if (rpr == null)
            {
                throw new ArgumentNullException("rpr");
            }
            if (splittedPartialPath == null)
            {
                throw new ArgumentNullException("splittedPartialPath");
            }
            // Segments are joined with '\' and then searched as plain text, so a match need not
            // start at a segment boundary: B is found in A\BC.
            return Contains(rpr, string.Join('\\'.ToString(), splittedPartialPath.ToArray()));
        }

        public static bool Contains(this Rpr rpr, string partialPath)
        {
            if (rpr == null)
            {
                throw new ArgumentNullException("rpr");
            }
            if (partialPath == null)
            {
                throw new ArgumentNullException("partialPath");
            }
            // This is an ordinal, case-sensitive substring search over the whole relative path.
            return rpr.RelativePath.Contains(partialPath);
        }

        public static bool StartsWith(this Rpr rpr, IEnumerable<string> splittedStartPartialPath)
        {
            if (rpr == null)
            {
                throw new ArgumentNullException("rpr");
            }
            if (splittedStartPartialPath == null)
            {
                throw new ArgumentNullException("splittedStartPartialPath");
            }
            // Joins the segments with '\' and defers to the string overload below.
            return StartsWith(rpr,
                              string.Join('\\'.ToString(),
                                          splittedStartPartialPath.ToArray()));
        }

        public static bool StartsWith(this Rpr rpr, string startPartialPath)
        {
            if (rpr == null)
            {
                throw new ArgumentNullException("rpr");
            }
            if (startPartialPath == null)
            {
                throw new ArgumentNullException("startPartialPath");
            }
            // Leading separators are removed from both sides, so \A\B starts with A and A\B starts
            // with \A. The test is textual, case-sensitive and culture-aware rather than per
            // segment, so A also matches AB\C.
            var relativePath = rpr.RelativePath.TrimStart('\\');
            var prefix = startPartialPath.TrimStart('\\');
            return relativePath.StartsWith(prefix);
        }

        public static bool IsMatchedPattern(this Rpr rpr, IList<string> splittedPathPattern)
        {
            if (rpr == null)
            {
                throw new ArgumentNullException("rpr");
            }
            if (splittedPathPattern == null)
            {
                throw new ArgumentNullException("splittedPathPattern");
            }
            // Each segment is treated as a regular expression and the segments are joined by an
            // escaped backslash. A list element may therefore itself be a pattern, which
            // ContainsGuidFolderSetDirectlyUnder relies on.
            return IsMatchedPattern(rpr, string.Join(Regex.Escape('\\'.ToString()),
                                                      splittedPathPattern.ToArray()));
        }

        public static bool IsMatchedPattern(this Rpr rpr, string pathPattern)
        {
            if (rpr == null)
            {
                throw new ArgumentNullException("rpr");
            }
            if (pathPattern == null)
            {
                throw new ArgumentNullException("pathPattern");
            }
            // IsMatch is unanchored, so the pattern may match anywhere in the path unless it
            // carries its own anchors.
            return Regex.IsMatch(rpr.RelativePath, pathPattern);
        }

        public static bool ContainsGuidFolderSetDirectlyUnder(this Rpr rpr, string parentFolderName)
        {
            // parentFolderName is used as a regular expression, not a literal, so any regex
            // metacharacters in it take effect.
            return
                rpr.IsMatchedPattern(
                    new List<string> { parentFolderName, PathPattern.GuidFolderSetPattern });
        }

        public static bool ContainsGuidInPath(this Rpr rpr)
        {
            if (rpr == null)
            {
                throw new ArgumentNullException("rpr");
            }
            return PathPattern.GuidMatcher.IsMatch(rpr.RelativePath);
        }

        public static Guid GetContainedGuidInPath(this Rpr rpr)
        {
            if (rpr == null)
            {
                throw new ArgumentNullException("rpr");
            }
            // Only the first GUID found is returned; a path without one gives Guid.Empty rather
            // than an exception.
            var match = PathPattern.GuidMatcher.Match(rpr.RelativePath);
            if (!match.Success)
            {
                return Guid.Empty;
            }
            return new Guid(match.Value);
        }

        public static bool IndicatesGuidNamedFolder(this Rpr rpr)
        {
            if (rpr == null)
            {
                throw new ArgumentNullException("rpr");
            }
            // Only the last segment is tested, via GetFileName.
            return PathPattern.GuidMatcher.IsMatch(rpr.GetFileName());
        }

        private static bool Indicates2CharNamedFolder(this Rpr rpr)
        {
            if (rpr == null)
            {
                throw new ArgumentNullException("rpr");
            }
            // Same test as IndicatesGuidNamedFolder but with the matcher for the leading two
            // characters of a GUID.
            return PathPattern.Initial2CharOfGuidMatcher.IsMatch(rpr.GetFileName());
        }

        public static int GetDepth(this Rpr rpr)
        {
            if (rpr == null)
            {
                throw new ArgumentNullException("rpr");
            }
            // Counts non-empty segments, so \A\B\ gives 2 and an empty path gives 0.
            return rpr.RelativePath.Split(
                new char[] { '\\' },
                StringSplitOptions.RemoveEmptyEntries).Count();
        }

        /// <summary>
        /// 指定したrpr自身のみを調べる。<br/>
        /// true ： 大文字小文字を無視して、Guid最初の2ケタとフォルダ名が合う場合。<br/>
        /// false： 合わない場合 or rpr自身がGuidフォルダセットではないとき。<br/>
        /// </summary>
        public static bool InvalidGuidFolderSet(this Rpr rpr)
        {
            if (rpr == null)
            {
                throw new ArgumentNullException("rpr");
            }
            var match = PathPattern.GuidFolderSetMatcher.Match(rpr.RelativePath);
            if (!match.Success)
            {
                return false;
            }
            // The matched text is split so that element 0 is the two-character folder and element
            // 1 the GUID folder. For example, 7F\7f... compares 7F with 7f, which are equal
            // ignoring case, so the result is true.
            var split = match.Value.Split('\\');

            if (string.Compare(split[SPLIT_INDEX_2CHAR_OF_GUID],
                                split[SPLIT_INDEX_GUID].
                                Substring(SUBSTRING_INDEX_GUID_START, SUBSTRING_INDEX_GUID_2CHAR),
                                StringComparison.InvariantCultureIgnoreCase) != 0)
            {
                return false;
            }
            return true;
        }

        public static bool IndicatesCommon(this Rpr rpr)
        {
            if (rpr == null)
            {
                throw new ArgumentNullException("rpr");
            }
            // Each Indicates... folder check from here on is a prefix test against a
            // FolderStructureDefinition path through the string StartsWith overload. It therefore
            // inherits that method's leading-separator trimming and its matching that ignores
            // segment boundaries.
            return rpr.StartsWith(FolderStructureDefinition.COMMON_FOLDER_PATH);
        }

        public static bool IndicatesApplicationModule(this Rpr rpr)
        {
            if (rpr == null)
            {
                throw new ArgumentNullException("rpr");
            }
            return rpr.StartsWith(FolderStructureDefinition.MODULES_FOLDER_PATH);
        }

        public static bool IndicatesApplicationNode(this Rpr rpr)
        {
            if (rpr == null)
            {
                throw new ArgumentNullException("rpr");
            }
            return rpr.StartsWith(FolderStructureDefinition.NODES_FOLDER_PATH);
        }

        public static bool IndicatesGroupApplicationModule(this Rpr rpr)
        {
            if (rpr == null)
            {
                throw new ArgumentNullException("rpr");
            }
            return rpr.StartsWith(FolderStructureDefinition.APP_GROUP_MODULES_FOLDER_PATH);
        }

        public static bool IndicatesClassModule(this Rpr rpr)
        {
            if (rpr == null)
            {
                throw new ArgumentNullException("rpr");
            }
            return rpr.StartsWith(FolderStructureDefinition.CLASS_MODULES_FOLDER_PATH);
        }

        public static bool IndicatesClassNode(this Rpr rpr)
        {
            // ArgumentChecker.CheckNull takes the place of the explicit null test used by most
            // neighbouring checks.
            ArgumentChecker.CheckNull(rpr, "rpr");
            return rpr.StartsWith(FolderStructureDefinition.CLASS_NODES_FOLDER_PATH);
        }

        public static bool IndicatesGroupClassModule(this Rpr rpr)
        {
            ArgumentChecker.CheckNull(rpr, "rpr");
            return rpr.StartsWith(FolderStructureDefinition.CLASS_GROUP_MODULES_FOLDER_PATH);
        }

        public static bool IndicatesModpack(this Rpr rpr)
        {
            if (rpr == null)
            {
                throw new ArgumentNullException("rpr");
            }
            // Modpack paths are recognized by the modpacks folder prefix alone; nothing past it is
            // examined.
            return rpr.StartsWith(FolderStructureDefinition.MODPACKS_FOLDER_PATH);
        }

        public static bool IndicatesTemplateDocument(this Rpr rpr)
        {
            if (rpr == null)
            {
                throw new ArgumentNullException("rpr");
            }
            return rpr.StartsWith(FolderStructureDefinition.TEMPLATES_FOLDER_PATH);
        }

        public static bool IndicatesFDSDocument(this Rpr rpr)
        {
            if (rpr == null)
            {
                throw new ArgumentNullException("rpr");
            }
            return rpr.StartsWith(FolderStructureDefinition.FDS_FOLDER_PATH);
        }

        public static bool IndicatesCIList(this Rpr rpr)
        {
            if (rpr == null)
            {
                throw new ArgumentNullException("rpr");
            }
            return rpr.StartsWith(FolderStructureDefinition.CILIST_FOLDER_PATH);
        }

        public static bool IndicatesCIListSystem(this Rpr rpr)
        {
            if (rpr == null)
            {
                throw new ArgumentNullException("rpr");
            }
            return rpr.StartsWith(FolderStructureDefinition.CILIST_SYSTEM_FOLDER_PATH);
        }

        public static bool IndicatesCIListField(this Rpr rpr)
        {
            if (rpr == null)
            {
                throw new ArgumentNullException("rpr");
            }
            return rpr.StartsWith(FolderStructureDefinition.CILIST_FIELD_FOLDER_PATH);
        }

        public static bool IndicatesSystemIOList(this Rpr rpr)
        {
            if (rpr == null)
            {
                throw new ArgumentNullException("rpr");
            }
            return rpr.StartsWith(FolderStructureDefinition.IOLIST_FOLDER_PATH);
        }

        public static bool IndicatesSystemIOListIO(this Rpr rpr)
        {
            if (rpr == null)
            {
                throw new ArgumentNullException("rpr");
            }
            return rpr.StartsWith(FolderStructureDefinition.IOLIST_IO_FOLDER_PATH);
        }

        public static bool IndicatesSystemIOListCommData(this Rpr rpr)
        {
            if (rpr == null)
            {
                throw new ArgumentNullException("rpr");
            }
            return rpr.StartsWith(FolderStructureDefinition.IOLIST_COMMDATA_FOLDER_PATH);
        }

        public static bool IndicatesSystemSafetyIOList(this Rpr rpr)
        {
            if (rpr == null)
            {
                throw new ArgumentNullException("rpr");
            }
            return rpr.StartsWith(FolderStructureDefinition.IOLIST_SAFETY_IO_FOLDER_PATH);
        }

        public static bool IndicatesSystemSafetyCommDataList(this Rpr rpr)
        {
            ArgumentChecker.CheckNull(rpr, "rpr");
            return rpr.StartsWith(FolderStructureDefinition.IOLIST_SAFETY_COMMDATA_FOLDER_PATH);
        }

        public static bool IndicatesIOProfile(this Rpr rpr)
        {
            if (rpr == null)
            {
                throw new ArgumentNullException("rpr");
            }
            return rpr.StartsWith(FolderStructureDefinition.IOPROFILE_FOLDER_PATH);
        }

        public static bool IndicatesSystemVP(this Rpr rpr)
        {
            if (rpr == null)
            {
                throw new ArgumentNullException("rpr");
            }
            return rpr.StartsWith(FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH);
        }

        public static bool IndicatesSystemRS(this Rpr rpr)
        {
            if (rpr == null)
            {
                throw new ArgumentNullException("rpr");
            }
            return rpr.StartsWith(FolderStructureDefinition.SYSTEM_RS_FOLDER_PATH);
        }

        public static StationName GetStationName(this Rpr rpr)
        {
            if (rpr == null)
            {
                throw new ArgumentNullException("rpr");
            }
            // Takes the seventh non-empty segment. When the path is shorter, GetFileNameAt yields
            // null, and that null is what StationName receives.
            return new StationName(rpr.GetFileNameAt(SPLIT_INDEX_STATION_FOLDER));
        }

        public static SequenceLibraryType GetSequenceLibraryType(this Rpr rpr)
        {
            var seqLibTypeDepth = 0;
            // The library navigator layout is tested first, so a path matching both matchers takes
            // its type from segment 4.
            if (PathPattern.SequenceLibraryFileUnderNameFolderPathMatcher.IsMatch(rpr.RelativePath))
            {
                seqLibTypeDepth = SPLIT_INDEX_SEQ_LIB_TYPE_FOLDER_FOR_LIBRARY_NAVIGATOR;
            }
            else if (PathPattern.FCSSequenceLibraryFileUnderTypeFolderPathMatcher.IsMatch(rpr.RelativePath))
            {
                seqLibTypeDepth = SPLIT_INDEX_SEQ_LIB_TYPE_FOLDER_FOR_FCS;
            }
            else
            {
                // Paths in neither layout are rejected, with the relative path included in the
                // message.
                throw new NotSupportedException(String.Format("Not supported rpr. {0}", rpr.RelativePath));
            }
            // The chosen type folder's name is passed to Convert, which produces the
            // SequenceLibraryType.
            return GetFileNameAt(rpr, seqLibTypeDepth).Convert();
        }
        #endregion public

    }
}
