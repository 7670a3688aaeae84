using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using IoPathExtension = Welbetor.IA.daltaRix.ChronusENG.IO.PathExtension;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// This class provides the file path paterns.
    /// </summary>
    public class PathPattern
    {
        #region Pattern Value Constants
        /// <summary>
        /// The station folder default name.
        /// </summary>
        private const string StationFolderPattern = @"[A-Z]{3,}[0-9]{4}";

        /// <summary>
        /// The FCS folder default name. e.g. FCS0101
        /// </summary>
        public const string FCSFolderPattern = @"FCS[0-9]{4}";

        /// <summary>
        /// The HIS folder default name. e.g. HIS0101
        /// </summary>
        private const string HISFolderPattern = @"HIS[0-9]{4}";

        /// <summary>
        /// The SCS folder default name. e.g. SCS0101
        /// </summary>
        public const string SCSFolderPattern = @"SCS[0-9]{4}";

        /// <summary>
        /// The HIS trend file name. e.g. TG0100.edf
        /// </summary>
        private const string HISTrendFilePattern = @"TG[0-9]{4}.edf";

        /// <summary>
        /// The HIS graphic file name. e.g. CG0001.edf, GR0001.edf or OV0001.edf
        /// </summary>
        private const string HISGraphicFilePattern = @"(CG|GR|OV)[0-9]{4}.edf";

        /// <summary>
        /// The initial character of guid indication.
        /// </summary>
        private const string Initial2CharOfGuidPattern = @"[0-9A-F]";

        /// <summary>
        /// The GUID indication.
        /// </summary>
        public static readonly string GuidPattern = @"[0-9A-F]{8}-[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{12}";

        /// <summary>
        /// Guid folder name.
        /// </summary>
        public static readonly string GuidFolderPattern = @"(?<guid>(" + GuidPattern + "))";

        /// <summary>
        /// The GUID folder URP set pattern.
        /// </summary>
        public static readonly string GuidFolderSetPattern = @"(?<header>[A-F0-9]{2})\\\k<header>[A-F0-9]{6}-[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{12}";
        #endregion

        /// <summary>
        /// The end pattern of included the path separator char path.
        /// </summary>
        public const string EndPatternOfIncludedPathSeparatorChar = @"[\\]?$";

        /// <summary>
        /// The end pattern.
        /// </summary>
        public const string END = @"$";

        /// <summary>
        /// FCS/SCS folder pattern
        /// </summary>
        public static readonly string FCS_SCS_FolderPattern = string.Format(CultureInfo.InvariantCulture, "({0}|{1})", FCSFolderPattern, SCSFolderPattern);

        /// <summary>
        /// FCS IOM folder pattern
        /// SCS IOM folder pattern
        /// </summary>
        public static readonly string FCSIOMPattern = string.Format(CultureInfo.InvariantCulture, "({0}|{1})", FolderStructureDefinition.IOM_FOLDER_NAME, FolderStructureDefinition.IOM2_FOLDER_NAME);
        /// <summary>
        /// SCS stations keep their I/O under either the FIO or the NIO folder name; FCS stations
        /// use the IOM names in FCSIOMPattern.
        /// </summary>
        public static readonly string SCSIOMPattern = string.Format(CultureInfo.InvariantCulture, "({0}|{1})", FolderStructureDefinition.FIO_FOLDER_NAME, FolderStructureDefinition.NIO_FOLDER_NAME);

        /// <summary>
        /// This covers all four I/O folder names, so the common source matchers accept both FCS and
        /// SCS layouts under any station folder that matches StationFolderPattern.
        /// </summary>
        private static readonly string FCS_SCS_IOMPattern =
            string.Format(
                CultureInfo.InvariantCulture,
                "({0}|{1}|{2}|{3})",
                FolderStructureDefinition.IOM_FOLDER_NAME,
                FolderStructureDefinition.IOM2_FOLDER_NAME,
                FolderStructureDefinition.FIO_FOLDER_NAME,
                FolderStructureDefinition.NIO_FOLDER_NAME);

        /// <summary>
        /// Node folder pattern
        /// </summary>
        public const string NodeFolderPattern = @"Node[0-9]+";

        /// <summary>
        /// IO module unit slot folder pattern
        /// </summary>
        public const string IOModuleUnitSlotFolderPattern = @"[0-9]{1}-[0-9]{1}.+";

        /// <summary>
        /// IO module slot folder pattern
        /// </summary>
        public const string IOModuleSlotFolderPattern = @"[0-9]{1}.+";

        /// <summary>
        /// IO module folder pattern
        /// </summary>
        public static readonly string IOModuleFolderPattern = string.Format(CultureInfo.InvariantCulture, "({0}|{1})", IOModuleUnitSlotFolderPattern, IOModuleSlotFolderPattern);

        /// <summary>
        /// Segment folder pattern
        /// </summary>
        public static readonly string SegmentFolderPattern = @"Segment[1-4]{1}";

        /// <summary>
        /// IO module unit slot folder group pattern
        ///  -----------0---------0---------------------
        ///  name 5-D_UnitConnect 00100BF847C3
        ///  slot 5               00100BF847C3
        /// </summary>
        public const string IOModuleUnitSlotFolderGroupPattern = @"^(?<slot>[0-9]{1})(?<name>[^-]{1}.+)|(?<unit>[0-9]{1})-(?<slot>[0-9]{1})(?<name>.+)$";

        /// <summary>
        /// IOM node property file pattern
        /// </summary>
        public const string IOMNodePropertyFilePattern = ".*NodeProperty.txt";

        /// <summary>
        /// IOM property file pattern
        /// </summary>
        public const string IOMPropertyFilePattern = ".*.txt";

        /// <summary>
        /// IOM IOList file pattern
        /// </summary>
        public const string IOMIOListFilePattern = ".*.sqlite";

        /// <summary>
        /// IOM segment definition file pattern
        /// </summary>
        public const string IOMSegmentDefFilePattern = ".*.txt";

        /// <summary>
        /// IOM segment port file pattern
        /// </summary>
        public const string IOMSegmentPortFilePattern = ".*.sqlite";

        /// <summary>
        /// FCS drawing file name. e.g. DR0001.typ
        /// </summary>
        public const string FCSDrawingFilePattern = @"DR[0-9]{4}\.typ";

        /// <summary>
        /// Sequence library meta file name pattern 
        /// </summary>
        public const string SequenceLibraryMetaFilePattern = @".+Meta\.xml";

        /// <summary>
        /// Sequence library file name pattern
        /// </summary>
        public const string SequenceLibraryFilePattern = @".+\.sva";

        /// <summary>
        /// The class or application folder pattern.
        /// </summary>
        public static readonly string ClassOrApplicationFolerPattern = string.Format(CultureInfo.InvariantCulture, "({0}|{1})", FolderStructureDefinition.APPLICATION_FOLDER_NAME, FolderStructureDefinition.CLASS_FOLDER_NAME);

        /// <summary>
        /// The system folder name
        /// </summary>
        private static readonly string ProjectFolderPattern =
            string.Format(
                CultureInfo.InvariantCulture,
                "({0}|{1})",
                FolderStructureDefinition.SYSTEM_VP_FOLDER_NAME,
                FolderStructureDefinition.SYSTEM_RS_FOLDER_NAME);
        #region Pattern Matcher Constants
        /// <summary>
        /// The initial 2 character in guid matcher.
        /// </summary>
        public static readonly Regex Initial2CharOfGuidMatcher = new Regex(Initial2CharOfGuidPattern);

        /// <summary>
        /// GUID Matcher
        /// </summary>
        public static readonly Regex GuidMatcher = new Regex(GuidPattern);

        /// <summary>
        /// Guid URP set pattern matcher
        /// </summary>
        public static readonly Regex GuidFolderSetMatcher = new Regex(GuidFolderSetPattern);

        /// <summary>
        /// The sequence library meta file path matcher.
        /// </summary>
        public static readonly Regex SequenceLibraryMetaFilePathMatcher = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.COMMON_FOLDER_PATH),
                FolderStructureDefinition.COMMON_SEQUENCE_LIBRARY_FOLDER_NAME,
                string.Format(CultureInfo.InvariantCulture, "({0}|{1}|{2})",
                    FolderStructureDefinition.COMMON_SEQUENCE_LIBRARY_SEBOL_FOLDER_NAME,
                    FolderStructureDefinition.COMMON_SEQUENCE_LIBRARY_SFC_FOLDER_NAME,
                    FolderStructureDefinition.COMMON_SEQUENCE_LIBRARY_UNIT_FOLDER_NAME),
                @"[^\\]+",
                @".+Meta\.xml$"));
        /// <summary>
        /// The sequence library file path matcher.
        /// </summary>
        public static readonly Regex SequenceLibraryFileUnderNameFolderPathMatcher = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.COMMON_FOLDER_PATH),
                FolderStructureDefinition.COMMON_SEQUENCE_LIBRARY_FOLDER_NAME,
                string.Format(CultureInfo.InvariantCulture, "({0}|{1}|{2})",
                    FolderStructureDefinition.COMMON_SEQUENCE_LIBRARY_SEBOL_FOLDER_NAME,
                    FolderStructureDefinition.COMMON_SEQUENCE_LIBRARY_SFC_FOLDER_NAME,
                    FolderStructureDefinition.COMMON_SEQUENCE_LIBRARY_UNIT_FOLDER_NAME),
                @"[^\\]+",
                @".+$"));

        /// <summary>
        /// The containing sequence library foder path matcher
        /// </summary>
        public static readonly Regex ContainingSequenceLibraryFoderPathMatcher = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.COMMON_FOLDER_PATH),
                FolderStructureDefinition.COMMON_SEQUENCE_LIBRARY_FOLDER_NAME));
        /// <summary>
        /// The containing sequence library name foder path matcher
        /// </summary>
        public static readonly Regex ContainingSequenceLibraryNameFolderPathMatcher = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.COMMON_FOLDER_PATH),
                FolderStructureDefinition.COMMON_SEQUENCE_LIBRARY_FOLDER_NAME,
                string.Format(CultureInfo.InvariantCulture, "({0}|{1}|{2})",
                    FolderStructureDefinition.COMMON_SEQUENCE_LIBRARY_SEBOL_FOLDER_NAME,
                    FolderStructureDefinition.COMMON_SEQUENCE_LIBRARY_SFC_FOLDER_NAME,
                    FolderStructureDefinition.COMMON_SEQUENCE_LIBRARY_UNIT_FOLDER_NAME),
                @".+$"));

        /// <summary>
        /// The Class GUID node folder path matcher.
        /// </summary>
        public static readonly Regex ClassNodeIdFolderPathMatcher = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.CLASS_NODES_FOLDER_PATH),
                GuidFolderSetPattern + EndPatternOfIncludedPathSeparatorChar));

        /// <summary>
        /// Class folder meta file path matcher.
        /// </summary>
        public static readonly Regex ClassFolderMetaFilePathMatcher = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.CLASS_NODES_FOLDER_PATH),
                GuidFolderSetPattern,
                "ClassFolderMeta.xml"));

        /// <summary>
        /// The containing class GUID node folder path matcher.
        /// </summary>
        public static readonly Regex ContainsClassNodeIdFolder = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.CLASS_NODES_FOLDER_PATH),
                GuidFolderSetPattern));

        /// <summary>
        /// The containing class GUID module folder path matcher.
        /// </summary>
        public static readonly Regex ContainsClassModuleIdFolder = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.CLASS_MODULES_FOLDER_PATH),
                GuidFolderSetPattern));

        /// <summary>
        /// The Class URP group GUID module folder path matcher.
        /// </summary>
        public static readonly Regex GroupClassModuleIdFolderPathMatcher = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.CLASS_GROUP_MODULES_FOLDER_PATH),
                GuidFolderSetPattern + EndPatternOfIncludedPathSeparatorChar));

        /// <summary>
        /// Group class module folder meta file path matcher.
        /// </summary>
        public static readonly Regex GroupClassModuleMetaFilePathMatcher = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.CLASS_GROUP_MODULES_FOLDER_PATH),
                GuidFolderSetPattern,
                "GroupClassModuleMeta.xml"));

        /// <summary>
        /// The containing class GUID group module folder path matcher.
        /// </summary>
        public static readonly Regex ContainsGroupClassModuleIdFolder = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.CLASS_GROUP_MODULES_FOLDER_PATH),
                GuidFolderSetPattern));

        /// <summary>
        /// The containing application GUID node folder path matcher.
        /// </summary>
        public static readonly Regex ContainsApplicationNodeIdFolder = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.NODES_FOLDER_PATH),
                GuidFolderSetPattern));

        /// <summary>
        /// The containing application GUID module folder path matcher.
        /// </summary>
        public static readonly Regex ContainsApplicationModuleIdFolder = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.MODULES_FOLDER_PATH),
                GuidFolderSetPattern));

        /// <summary>
        /// Application module meta file path matcher
        /// </summary>
        public static readonly Regex AppModuleMetaFilePathMatcher = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.MODULES_FOLDER_PATH),
                GuidFolderSetPattern,
                "AppModuleMeta.xml"));

        /// <summary>
        /// The group application module GUID folder path matcher.
        /// </summary>
        public static readonly Regex GroupApplicationModuleIdFolderPathMatcher = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.APP_GROUP_MODULES_FOLDER_PATH),
                GuidFolderSetPattern + EndPatternOfIncludedPathSeparatorChar));


        /// <summary>
        /// Group application module meta file path matcher
        /// </summary>
        public static readonly Regex GroupApplicationModuleMetaFilePathMatcher = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.APP_GROUP_MODULES_FOLDER_PATH),
                GuidFolderSetPattern,
                "GroupAppModuleMeta.xml"));

        /// <summary>
        /// Group application module allocation file path matcher
        /// </summary>
        public static readonly Regex GroupApplicationModuleAllocationFilePathMatcher = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.APP_GROUP_MODULES_FOLDER_PATH),
                GuidFolderSetPattern,
                FolderStructureDefinition.APP_GROUP_MODULES_ALLOCATION_FOLDER_NAME,
                "Allocation.xml"));

        /// <summary>
        /// The containing application GUID group module folder path matcher.
        /// </summary>
        public static readonly Regex ContainsGroupApplicationModuleIdFolder = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.APP_GROUP_MODULES_FOLDER_PATH),
                GuidFolderSetPattern));

        /// <summary>
        /// The UGS folder name
        /// </summary>
        private static readonly string UGSFolderName = "UGS";

        /// <summary>
        /// Contains CI list folder path pattern for system IO list.
        /// </summary>
        private static readonly string CIListSystemFolderPathPattern =
            @"^?Data\\Design\\System\\CIList\\System\\" +
            GuidFolderPattern;

        /// <summary>
        /// Contains CI list folder path matcher for system IO list.
        /// </summary>
        public static readonly Regex CIListSystemFolderOnlyPathMatcher = new Regex(
            CIListSystemFolderPathPattern
            + EndPatternOfIncludedPathSeparatorChar);

        /// <summary>
        /// The system CI list meta file path matcher.
        /// </summary>
        public static readonly Regex CIListSystemMetaFilePathMatcher = new Regex(
            CIListSystemFolderPathPattern +
            @"\\CIListMeta.xml");

        /// <summary>
        /// Contains CI list folder path pattern for field IO list.
        /// </summary>
        private static readonly string CIListFieldFolderPathPattern =
            @"^?Data\\Design\\System\\CIList\\Field\\" +
            GuidFolderPattern;

        /// <summary>
        /// Contains CI list folder path matcher for field IO list.
        /// </summary>
        public static readonly Regex CIListFieldFolderOnlyPathMatcher = new Regex(
            CIListFieldFolderPathPattern
            + EndPatternOfIncludedPathSeparatorChar);

        /// <summary>
        /// The field CI list meta file path matcher.
        /// </summary>
        public static readonly Regex CIListFieldMetaFilePathMatcher = new Regex(
            CIListFieldFolderPathPattern +
            @"\\CIListMeta.xml");

        /// <summary>
        /// Contains IO list I/O folder path pattern for IO list.
        /// </summary>
        private static readonly string IOListIOFolderPathPattern =
            @"^?Data\\Design\\System\\IOList\\IO\\" +
            GuidFolderPattern;

        /// <summary>
        /// Contains IO list I/O folder path matcher for IO list.
        /// </summary>
        public static readonly Regex IOListIOFolderOnlyPathMatcher = new Regex(
            IOListIOFolderPathPattern
            + EndPatternOfIncludedPathSeparatorChar);

        /// <summary>
        /// The IO list I/O meta file path matcher.
        /// </summary>
        public static readonly Regex IOListIOMetaFilePathMatcher = new Regex(
            IOListIOFolderPathPattern
            + @"\\IOListMeta.xml");

        /// <summary>
        /// Contains IO list communication signal folder path pattern for IO list.
        /// </summary>
        private static readonly string IOListCommDataFolderPathPattern =
            @"^?Data\\Design\\System\\IOList\\CommData\\" +
            GuidFolderPattern;

        /// <summary>
        /// Contains IO list commdata folder path matcher for IO list.
        /// </summary>
        public static readonly Regex IOListCommDataFolderOnlyPathMatcher = new Regex(
            IOListCommDataFolderPathPattern
            + EndPatternOfIncludedPathSeparatorChar);

        /// <summary>
        /// The IO list commdata meta file path matcher.
        /// </summary>
        public static readonly Regex IOListCommDataMetaFilePathMatcher = new Regex(
            IOListCommDataFolderPathPattern
            + @"\\CommDataMeta.xml");

        /// <summary>
        /// The safety I/O list folder path matcher.
        /// </summary>
        public static readonly Regex SafetyIOListFolderPathMatcher = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.IOLIST_SAFETY_IO_FOLDER_PATH),
                GuidFolderPattern + EndPatternOfIncludedPathSeparatorChar));

        /// <summary>
        /// The safety I/O list meta file path matcher.
        /// </summary>
        public static readonly Regex SafetyIOListMetaFilePathMatcher = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.IOLIST_SAFETY_IO_FOLDER_PATH),
                GuidFolderPattern,
                "SafetyIOListMeta.xml"));

        /// <summary>
        /// The safety CommDataList path matcher.
        /// </summary>
        public static readonly Regex SafetyCommDataListFolderPathMatcher = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.IOLIST_SAFETY_COMMDATA_FOLDER_PATH),
                GuidFolderPattern + EndPatternOfIncludedPathSeparatorChar));

        /// <summary>
        /// The safety CommData meta file path matcher.
        /// </summary>
        public static readonly Regex SafetyCommDataMetaFilePathMatcher = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.IOLIST_SAFETY_COMMDATA_FOLDER_PATH),
                GuidFolderPattern,
                "SafetyCommDataMeta.xml"));

        /// <summary>
        /// The safety commdata file path matcher.
        /// </summary>
        public static readonly Regex SafetyCommDataListFilePathMatcher = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.IOLIST_SAFETY_COMMDATA_FOLDER_PATH),
                GuidFolderPattern,
                "SafetyCommDataList.sqlite"));

        /// <summary>
        /// The containing I/O profile folder path matcher
        /// </summary>
        public static readonly Regex ContainingIOProfileFolderPathMatcher = new Regex(
            CreatePathRegexString(
            Regex.Escape(FolderStructureDefinition.SYSTEM_FOLDER_PATH),
                FolderStructureDefinition.SYSTEM_IOPROFILE_FOLDER_NAME));
        /// <summary>
        /// The VP project folder path matcher. e.g. [Data]\Design\System\VP\GUID
        /// </summary>
        public static readonly Regex VPRootFolderPathPattern = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH),
                GuidFolderPattern + EndPatternOfIncludedPathSeparatorChar));

        /// <summary>
        /// The VP project pattern for project or source folder path. e.g. [Data]\Design\System\VP\GUID\Project
        /// </summary>
        private static readonly string VPProjectFolderPathPattern =
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH),
                GuidFolderPattern);
        /// <summary>
        /// The VP project folder only path matcher. e.g. [Data]\Design\System\VP\GUID\Project
        /// </summary>
        public static readonly Regex VPProjectProjectFolderOnlyPathPattern = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH),
                GuidFolderPattern,
                FolderStructureDefinition.SYSTEM_VP_PROJECT_FOLDER_NAME) + EndPatternOfIncludedPathSeparatorChar);
        /// <summary>
        /// The VP project folder path matcher. e.g. [Data]\Design\System\VP\GUID\Project
        /// </summary>
        public static readonly Regex VPProjectProjectFolderPathMatcher = CreatePathRegex(
                VPProjectFolderPathPattern,
                FolderStructureDefinition.SYSTEM_VP_PROJECT_FOLDER_NAME);

        /// <summary>
        /// The VP project definition file path pattern. e.g. [Data]\Design\System\VP\GUID\VPProjectDefinition.xml
        /// </summary>
        private static readonly string VPProjectDefinitionFilePathPattern =
            @"^?Data\\Design\\System\\VP\\" +
            GuidFolderPattern +
            @"\\VPProjectDefinition.xml";

        /// <summary>
        /// The VP project file path matcher. e.g. [Data]\Design\System\VP\GUID\VPProjectDefinition.xml
        /// </summary>
        public static readonly Regex VPProjectProjectDefinitionFilePathMatcher = new Regex(VPProjectDefinitionFilePathPattern);

        /// <summary>
        /// The VP project atr file path pattern. e.g. [Data]\Design\System\VP\GUID\Project\project.atr
        /// </summary>
        private static readonly string VPProjectProjectAtrFilePathPattern =
                @"^?Data\\Design\\System\\VP\\" +
                GuidFolderPattern +
                @"\\Project\\project.atr";

        /// <summary>
        /// The VP project atr file path matcher. e.g. [Data]\Design\System\VP\GUID\Project\project.atr
        /// </summary>
        public static readonly Regex VPProjectProjectAtrFilePathMatcher = new Regex(VPProjectProjectAtrFilePathPattern);

        /// <summary>
        /// The VP project source folder path pattern. e.g. [Data]\Design\System\VP\GUID\Source
        /// </summary>
        private static readonly string VPProjectSourceFolderPathPattern =
            @"^?Data\\Design\\System\\VP\\" +
            GuidFolderPattern +
            @"\\Source";

        /// <summary>
        /// The VP project source folder path matcher. e.g. [Data]\Design\System\VP\GUID\Source
        /// </summary>
        public static readonly Regex VPProjectSourceFolderPathMatcher = new Regex(VPProjectSourceFolderPathPattern);

        /// <summary>
        /// The common project source folder pattern. e.g. [Data]\Design\System\VP or RSGUID\Source
        /// </summary>
        private static readonly string CommonProjectSourceFolderPathPattern =
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_FOLDER_PATH),
                ProjectFolderPattern,
                GuidFolderPattern,
                FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME);

        /// <summary>
        /// The common project source folder path matcher. e.g. [Data]\Design\System\VP or RSGUID\Source
        /// </summary>
        public static readonly Regex CommonProjectSourceFolderPathMatcher = new Regex(
            CommonProjectSourceFolderPathPattern + "($|[\\\\].*)");

        /// <summary>
        /// The VP project sub folder pattern. e.g. [Data]\Design\System\VP\GUID\Project\Common\...
        /// </summary>
        private static readonly string VPProjectCommonSubFolderPathPattern =
            "^?Data"
                + @"\\Design\\System\\VP"
                + @"\\" + GuidFolderPattern
                + @"\\Project\\Common\\."; // Need '.' to prevent folder path match.

        /// <summary>
        /// The VP project sub folder matcher. e.g. [Data]\Design\System\VP\GUID\Project\Common\...
        /// </summary>
        public static readonly Regex VPProjectCommonSubFolderPathMatcher = new Regex(VPProjectCommonSubFolderPathPattern);

        /// <summary>
        /// The VP project common folder pattern. e.g. [Data]\Design\System\VP\GUID\Project\Common
        /// </summary>
        private static readonly string VPProjectCommonFolderPathPattern =
            "^?Data"
                + @"\\Design\\System\\VP"
                + @"\\" + GuidFolderPattern
                + @"\\Project\\Common";

        /// <summary>
        /// The VP project common folder matcher. e.g. [Data]\Design\System\VP\GUID\Project\Common
        /// </summary>
        public static readonly Regex VPProjectCommonFolderPathMatcher = new Regex(VPProjectCommonFolderPathPattern);

        /// <summary>
        /// The VP project batch folder pattern. e.g. [Data]\Design\System\VP\GUID\Project\Batch
        /// </summary>
        private static readonly string VPProjectBatchFolderPathPattern =
            "^?Data"
                + @"\\Design\\System\\VP"
                + @"\\" + GuidFolderPattern
                + @"\\Project\\Batch";

        /// <summary>
        /// The VP project batch folder matcher. e.g. [Data]\Design\System\VP\GUID\Project\Batch
        /// </summary>
        public static readonly Regex VPProjectBatchFolderPathMatcher = new Regex(VPProjectBatchFolderPathPattern);

        /// <summary>
        /// The VP project project prop file pattern. e.g. [Data]\Design\System\VP\GUID\Project\Etc\ProjectProp.l
        /// </summary>
        public static readonly Regex VPProjectPropLPathMatcher = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH),
                GuidFolderPattern,
                FolderStructureDefinition.SYSTEM_VP_PROJECT_FOLDER_NAME,
                FolderStructureDefinition.SYSTEM_VP_PROJECT_ETC_FOLDER_NAME,
                "ProjectProp.l"));

        /// <summary>
        /// The profinet directory path matcher. e.g. [Data]\Design\System\VP\GUID\Source\FCS1234\IOM\D-I-R_1234\
        /// </summary>
        public static readonly Regex FCSProfinetDirectoryPathMatcher = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH),
                GuidFolderPattern,
                FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME,
                FCSFolderPattern,
                FCSIOMPattern,
                NodeFolderPattern,
                IOModuleFolderPattern,
                FolderStructureDefinition.FCS_IOM_PROFINET_ROOT_FOLDER_NAME + EndPatternOfIncludedPathSeparatorChar));

        /// <summary>
        /// The matcher for containing any directory or file path. e.g. [Data]\Design\System\VP\GUID\Source\FCS1234\IOM\D-I-R_1234\config_prn.xml
        /// </summary>
        public static readonly Regex FCSProfinetFolderChildrenPathMatcher = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_FOLDER_PATH),
                ProjectFolderPattern,
                GuidFolderPattern,
                FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME,
                FCSFolderPattern,
                FCSIOMPattern,
                NodeFolderPattern,
                IOModuleFolderPattern,
                FolderStructureDefinition.FCS_IOM_PROFINET_ROOT_FOLDER_NAME) +
            Regex.Escape(@"\"));

        /// <summary>
        /// The common station folder pattern. e.g. [Data]\Design\System\VP or RSGUID\Source\StationName
        /// </summary>
        private static readonly string CommonStationSourceFolderPathPattern =
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_FOLDER_PATH),
                ProjectFolderPattern,
                GuidFolderPattern,
                FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME,
                StationFolderPattern);

        /// <summary>
        /// The common station folder path source matcher. e.g. [Data]\Design\System\VP or RSGUID\Source\StationName
        /// </summary>
        public static readonly Regex ContainsCommonStationFolderOfSourcePath = new Regex(
            CommonStationSourceFolderPathPattern + "($|[\\\\].*)");

        /// <summary>
        /// The VP station folder pattern. e.g. [Data]\Design\System\VP\GUID\Source\StationName
        /// </summary>
        private static readonly string VPStationSourceFolderPathPattern =
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_FOLDER_PATH),
                FolderStructureDefinition.SYSTEM_VP_FOLDER_NAME,
                GuidFolderPattern,
                FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME,
                StationFolderPattern);

        /// <summary>
        /// The VP station folder path source matcher. e.g. [Data]\Design\System\VP\GUID\Source\StationName
        /// </summary>
        public static readonly Regex VPStationSourceFolderPathMatcher = new Regex(
            VPStationSourceFolderPathPattern + "($|[\\\\].*)");

        /// <summary>
        /// The RS station folder pattern. e.g. [Data]\Design\System\RS\GUID\Source\StationName
        /// </summary>
        private static readonly string RSStationSourceFolderPathPattern =
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_FOLDER_PATH),
                FolderStructureDefinition.SYSTEM_RS_FOLDER_NAME,
                GuidFolderPattern,
                FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME,
                StationFolderPattern);

        /// <summary>
        /// The RS station folder path source matcher. e.g. [Data]\Design\System\RS\GUID\Source\StationName
        /// </summary>
        public static readonly Regex RSStationSourceFolderPathMatcher = new Regex(
            RSStationSourceFolderPathPattern + "($|[\\\\].*)");

        /// <summary>
        /// The FCS source folder pattern. [Data]\Design\System\VP\GUID\Source\FCS0001
        /// </summary>
        private static readonly string FCSSourceFolderPathPattern =
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH),
                GuidFolderPattern,
                FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME,
                FCSFolderPattern);

        /// <summary>
        /// The FCS source folder path matcher. [Data]\Design\System\VP\GUID\Source\FCS0001
        /// </summary>
        public static readonly Regex ContainsFCSFolderOfSourcePath = new Regex(FCSSourceFolderPathPattern);

        /// <summary>
        /// The FCS source folder only path matcher. [Data]\Design\System\VP\GUID\Source\FCS0001
        /// </summary>
        public static readonly Regex SourceFCSFolderOnlyPathMatcher = new Regex(
            FCSSourceFolderPathPattern + EndPatternOfIncludedPathSeparatorChar);

        /// <summary>
        /// The FCS meta file path matcher. [Data]\Design\System\VP\GUID\Source\FCS0001\FCSMeta.xml
        /// </summary>
        public static readonly Regex FCSMetaFilePathMatcher = CreatePathRegex(
            FCSSourceFolderPathPattern,
            "FCSMeta.xml");

        /// <summary>
        /// The FCS IOM folder path matcher. [Data]\Design\System\VP\GUID\Source\FCS0001\IOM
        /// </summary>
        public static readonly Regex FCSIOMPathMatcher = CreatePathRegex(
            FCSSourceFolderPathPattern,
            FCSIOMPattern);

        /// <summary>
        /// The common source IO module-kind folder search pattern.
        ///     [Data]
        ///      └ Welbetor
        ///          ├ System or RS
        ///          │  └ Project(GUID)
        ///          │      └ Source ※SYSTEM_VP_SOURCE_FOLDER_NAME
        ///          │          └ FCS0101
        ///          │              └ IOM or FIO (this folder)
        /// </summary>
        public static readonly string CommonSourceIOModuleKindFolderPathPattern =
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_FOLDER_PATH),
                ProjectFolderPattern,
                GuidFolderPattern,
                FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME,
                StationFolderPattern,
                FCS_SCS_IOMPattern);

        /// <summary>
        /// The common source IO module-kind folder path matcher
        /// </summary>
        public static readonly Regex CommonSourceIOModuleKindFolderPathMatcher = new Regex(
            CommonSourceIOModuleKindFolderPathPattern);

        /// <summary>
        /// The common source node (CPU) search pattern.
        ///     [Data]
        ///      └ Welbetor
        ///          ├ System or RS
        ///          │  └ Project(GUID)
        ///          │      └ Source ※SYSTEM_VP_SOURCE_FOLDER_NAME
        ///          │          └ FCS0101
        ///          │              └ IOM or FIO
        ///          │                  └ Node01 (this folder)
        /// </summary>
        public static readonly string CommonSourceNodeFolderPathPattern =
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_FOLDER_PATH),
                ProjectFolderPattern,
                GuidFolderPattern,
                FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME,
                StationFolderPattern,
                FCS_SCS_IOMPattern,
                NodeFolderPattern);

        /// <summary>
        /// The common source node (CPU) path matcher
        /// </summary>
        public static readonly Regex CommonSourceNodeFolderPathMatcher = new Regex(
            CommonSourceNodeFolderPathPattern);

        /// <summary>
        /// The common source node (CPU) property file search pattern.
        ///     [Data]
        ///      └ Welbetor
        ///          ├ System or RS
        ///          │  └ Project(GUID)
        ///          │      └ Source ※SYSTEM_VP_SOURCE_FOLDER_NAME
        ///          │          └ FCS0101
        ///          │              └ IOM or FIO
        ///          │                  └ Node01
        ///          │                      └ NodeProperty.txt (this file)
        /// </summary>
        public static readonly string CommonSourceNodePropertyFilePathPattern =
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_FOLDER_PATH),
                ProjectFolderPattern,
                GuidFolderPattern,
                FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME,
                StationFolderPattern,
                FCS_SCS_IOMPattern,
                NodeFolderPattern,
                "NodeProperty.txt");

        /// <summary>
        /// The common source node (CPU) property file path matcher
        /// </summary>
        public static readonly Regex CommonSourceNodePropertyFilePathMatcher = new Regex(
            CommonSourceNodePropertyFilePathPattern);

        /// <summary>
        /// The common source IO module folder search pattern.
        ///     [Data]
        ///      └ Welbetor
        ///          ├ System or RS
        ///          │  └ Project(GUID)
        ///          │      └ Source ※SYSTEM_VP_SOURCE_FOLDER_NAME
        ///          │          └ FCS0101
        ///          │              └ IOM or FIO
        ///          │                  └ Node01
        ///          │                      └ 0-0_XXXX_AAX21-S65 (this folder)
        /// </summary>
        public static readonly string CommonSourceIOModuleFolderPathPattern =
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_FOLDER_PATH),
                ProjectFolderPattern,
                GuidFolderPattern,
                FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME,
                StationFolderPattern,
                FCS_SCS_IOMPattern,
                NodeFolderPattern,
                IOModuleFolderPattern);

        /// <summary>
        /// The common source IO module folder path matcher
        /// </summary>
        public static readonly Regex CommonSourceIOModuleFolderPathMatcher = new Regex(
            CommonSourceIOModuleFolderPathPattern);

        /// <summary>
        /// The common source IO module segment folder search pattern.
        ///     [Data]
        ///      └ Welbetor
        ///          ├ System or RS
        ///          │  └ Project(GUID)
        ///          │      └ Source ※SYSTEM_VP_SOURCE_FOLDER_NAME
        ///          │          └ FCS0101
        ///          │              └ IOM or FIO
        ///          │                  └ Node01
        ///          │                      └ 0-0_XXXX_AAX43-N66
        ///          │                          └ Segment1[ABC]
        /// </summary>
        public static readonly string CommonSourceIOModuleSegmentFolderPathPattern =
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_FOLDER_PATH),
                ProjectFolderPattern,
                GuidFolderPattern,
                FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME,
                StationFolderPattern,
                FCS_SCS_IOMPattern,
                NodeFolderPattern,
                IOModuleFolderPattern,
                SegmentFolderPattern);

        /// <summary>
        /// The common source IO module segment folder path matcher
        /// </summary>
        public static readonly Regex CommonSourceIOModuleSegmentFolderPathMatcher = new Regex(
            CommonSourceIOModuleSegmentFolderPathPattern);

        /// <summary>
        /// The sequence library meta file path matcher.
        /// </summary>
        public static readonly Regex FCSSequenceLibraryMetaFilePathMatcher = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH),
                GuidFolderPattern,
                FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME,
                FCSFolderPattern,
                FolderStructureDefinition.SEQUENCE_LIBRARY_FOLDER_NAME,
                string.Format(CultureInfo.InvariantCulture, "({0}|{1}|{2})",
                    FolderStructureDefinition.SEQUENCE_LIBRARY_SEBOL_FOLDER_NAME,
                    FolderStructureDefinition.SEQUENCE_LIBRARY_SFC_FOLDER_NAME,
                    FolderStructureDefinition.SEQUENCE_LIBRARY_UNIT_FOLDER_NAME),
                @".+Meta\.xml$"));

        /// <summary>
        /// The sequence library file path matcher.
        /// </summary>
        public static readonly Regex FCSSequenceLibraryFilePathMatcher = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH),
                GuidFolderPattern,
                FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME,
                FCSFolderPattern,
                FolderStructureDefinition.SEQUENCE_LIBRARY_FOLDER_NAME,
                string.Format(CultureInfo.InvariantCulture, "({0}|{1}|{2})",
                    FolderStructureDefinition.SEQUENCE_LIBRARY_SEBOL_FOLDER_NAME,
                    FolderStructureDefinition.SEQUENCE_LIBRARY_SFC_FOLDER_NAME,
                    FolderStructureDefinition.SEQUENCE_LIBRARY_UNIT_FOLDER_NAME),
                @".+\.sva$"));

        /// <summary>
        /// The sequence library file under type folder path matcher.
        /// </summary>
        public static readonly Regex FCSSequenceLibraryFileUnderTypeFolderPathMatcher = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH),
                GuidFolderPattern,
                FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME,
                FCSFolderPattern,
                FolderStructureDefinition.SEQUENCE_LIBRARY_FOLDER_NAME,
                string.Format(CultureInfo.InvariantCulture, "({0}|{1}|{2})",
                    FolderStructureDefinition.SEQUENCE_LIBRARY_SEBOL_FOLDER_NAME,
                    FolderStructureDefinition.SEQUENCE_LIBRARY_SFC_FOLDER_NAME,
                    FolderStructureDefinition.SEQUENCE_LIBRARY_UNIT_FOLDER_NAME),
                @".+$"));

        /// <summary>
        /// The sequence library type folder path matcher.
        /// </summary>
        public static readonly Regex FCSSequenceLibraryTypeFolderPathMatcher = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH),
                GuidFolderPattern,
                FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME,
                FCSFolderPattern,
                FolderStructureDefinition.SEQUENCE_LIBRARY_FOLDER_NAME,
                string.Format(CultureInfo.InvariantCulture, "({0}|{1}|{2})",
                    FolderStructureDefinition.SEQUENCE_LIBRARY_SEBOL_FOLDER_NAME,
                    FolderStructureDefinition.SEQUENCE_LIBRARY_SFC_FOLDER_NAME,
                    FolderStructureDefinition.SEQUENCE_LIBRARY_UNIT_FOLDER_NAME))
            + EndPatternOfIncludedPathSeparatorChar);

        /// <summary>
        /// The FCS Message File path matcher. 
        /// </summary>
        public static readonly Regex FCSMessageFilePathMatcher = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH),
                GuidFolderPattern,
                FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME,
                FCSFolderPattern,
                FolderStructureDefinition.MESSAGE_FOLDER_NAME,
                "(PrintoutMessage.gz|"
                + "Annunciator.gz|"
                + "OperatorGuide.gz|"
                + "SignalEvent.gz)$"));

        /// <summary>
        /// The FCS Switch File path matcher.
        /// </summary>
        public static readonly Regex FCSSwitchFilePathMatcher = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH),
                GuidFolderPattern,
                FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME,
                FCSFolderPattern,
                FolderStructureDefinition.SWITCH_FOLDER_NAME,
                "(CommonSwitch.gz|"
                + "GlobalSwitch.gz)$"));

        /// <summary>
        /// The station configuration file path.
        /// </summary>
        public static readonly Regex VPStnConfFilePathMatcher = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH),
                GuidFolderPattern,
                FolderStructureDefinition.SYSTEM_VP_PROJECT_FOLDER_NAME,
                FolderStructureDefinition.SYSTEM_VP_PROJECT_COMMON_FOLDER_NAME,
                "StnConf.edf"));

        /// <summary>
        /// The containing project FCS folder path matcher. e.g. [Path] \\ GUID \\ Project \\ FCS0100
        /// </summary>
        private static readonly string ProjectFCSFolderPathPattern =
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH),
                GuidFolderPattern,
                FolderStructureDefinition.SYSTEM_VP_PROJECT_FOLDER_NAME,
                FCSFolderPattern);

        /// <summary>
        /// The containing project Station path matcher
        /// </summary>
        public static readonly Regex ProjectFCSFolderPathMatcher = new Regex(
            ProjectFCSFolderPathPattern
            + @"($|[\\])");

        /// <summary>
        /// The containing project FCS folder path matcher
        /// </summary>
        public static readonly Regex ProjectFCSFolderOnlyPathMatcher = new Regex(
            ProjectFCSFolderPathPattern
            + EndPatternOfIncludedPathSeparatorChar);

        /// <summary>
        /// The project station folder path matcher.
        /// [Data]/Design/System/VP/UUID/Project/STATION_NAME
        /// </summary>
        private static readonly string ProjectStationFolderPathPattern = CreatePathRegexString(
                        Regex.Escape(FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH),
                        GuidFolderPattern,
                        FolderStructureDefinition.SYSTEM_VP_PROJECT_FOLDER_NAME,
                        StationFolderPattern);

        /// <summary>
        /// The containing project station folder path matcher
        /// </summary>
        public static readonly Regex ProjectStationFolderPathMatcher = new Regex(
            ProjectStationFolderPathPattern
            + @"($|[\\])");
        /// <summary>
        /// The containing project station folder path matcher
        /// </summary>
        public static readonly Regex ProjectStationFolderOnlyPathMatcher = new Regex(
            ProjectStationFolderPathPattern
            + EndPatternOfIncludedPathSeparatorChar);

        /// <summary>
        /// The commmon UGS folder path matcher.
        /// [Data]/Design/System/VP/UUID/Project/UGS
        /// </summary>
        private static readonly string ProjectCommonUGSFolderPathPattern = CreatePathRegexString(
                        Regex.Escape(FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH),
                        GuidFolderPattern,
                        FolderStructureDefinition.SYSTEM_VP_PROJECT_FOLDER_NAME,
                        UGSFolderName);

        /// <summary>
        /// The containing project UGS folder path matcher
        /// </summary>
        public static readonly Regex ProjectCommonUGSFolderPathMatcher = new Regex(
            ProjectCommonUGSFolderPathPattern
            + @"($|[\\])");

        /// <summary>
        /// The HIS folder path matcher. 
        /// [Data]/Design/System/VP/UUID/Project/HIS0101
        /// </summary>
        private static readonly string ProjectHISFolderPathPattern = CreatePathRegexString(
            Regex.Escape(FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH),
            GuidFolderPattern,
            FolderStructureDefinition.SYSTEM_VP_PROJECT_FOLDER_NAME,
            HISFolderPattern);

        /// <summary>
        /// The containing project HIS folder path matcher
        /// </summary>
        public static readonly Regex ProjectHISFolderPathMatcher = new Regex(
            ProjectHISFolderPathPattern
            + @"($|[\\])");

        /// <summary>
        /// The containing project HIS folder path matcher
        /// </summary>
        public static readonly Regex ProjectHISFolderOnlyPathMatcher = new Regex(
            ProjectHISFolderPathPattern
            + EndPatternOfIncludedPathSeparatorChar);

        /// <summary>
        /// The HIS trend file path matcher
        /// [ProjectHIS]/Window/TGXXXX.edf
        /// </summary>
        private static readonly string ProjectHISTrendFilePathPattern = CreatePathRegexString(
            ProjectHISFolderPathPattern,
            FolderStructureDefinition.WINDOW_FOLDER_NAME,
            HISTrendFilePattern);

        /// <summary>
        /// The HIS trend file path matcher
        /// </summary>
        public static readonly Regex ProjectHISTrendFilePathMatcher = new Regex(ProjectHISTrendFilePathPattern);

        /// <summary>
        /// The HIS graphic file path matcher
        /// [ProjectHIS]/Window/(CG|GR|OV)XXXX.edf
        /// </summary>
        private static readonly string ProjectHISGraphicFilePathPattern = CreatePathRegexString(
            ProjectHISFolderPathPattern,
            FolderStructureDefinition.WINDOW_FOLDER_NAME,
            HISGraphicFilePattern);

        /// <summary>
        /// The HIS graphic file path matcher
        /// </summary>
        public static readonly Regex ProjectHISGraphicFilePathMatcher = new Regex(ProjectHISGraphicFilePathPattern);

        /// <summary>
        /// The RS project folder path pattern. 
        /// [Data]\Design\System\RS\UUID
        /// </summary>
        public static readonly Regex RSRootFolderPathPattern = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_RS_FOLDER_PATH),
                GuidFolderPattern + EndPatternOfIncludedPathSeparatorChar));

        /// <summary>
        /// The RS project or source folder path pattern. 
        /// [Data]\Design\System\RS\UUID\Project
        /// </summary>
        public static readonly Regex RSProjectFolderPathPattern = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_RS_FOLDER_PATH),
                GuidFolderPattern,
                FolderStructureDefinition.SYSTEM_RS_PROJECT_FOLDER_NAME + EndPatternOfIncludedPathSeparatorChar));

        /// <summary>
        /// Matcher of RS project definition file path. e.g. [Data]\Design\System\RS\UUID\RSProjectDefinition.xml
        /// </summary>
        public static readonly Regex RSProjectProjectDefinitionFilePathMatcher = new Regex(
            CreatePathRegexString(
            Regex.Escape(FolderStructureDefinition.SYSTEM_RS_FOLDER_PATH),
                GuidFolderPattern,
                "RSProjectDefinition.xml"));

        /// <summary>
        /// The containing SCS folder source path matcher
        /// </summary>
        public static readonly Regex ContainsSCSFolderOfSourcePath = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_RS_FOLDER_PATH),
                GuidFolderPattern,
                FolderStructureDefinition.SYSTEM_RS_SOURCE_FOLDER_NAME,
                SCSFolderPattern));

        /// <summary>
        /// The containing SCS-folder-only source path matcher
        /// </summary>
        public static readonly Regex SCSFolderOfSourcePathMatcher = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_RS_FOLDER_PATH),
                GuidFolderPattern,
                FolderStructureDefinition.SYSTEM_RS_SOURCE_FOLDER_NAME,
                SCSFolderPattern + EndPatternOfIncludedPathSeparatorChar));

        /// <summary>
        /// The SCS folder meta file path matcher. [Data]\Design\System\RS\UUID\Source\SCS0001\SCSMeta.xml
        /// </summary>
        public static readonly Regex SCSMetaFilePathMatcher = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_RS_FOLDER_PATH),
                GuidFolderPattern,
                FolderStructureDefinition.SYSTEM_RS_SOURCE_FOLDER_NAME,
                SCSFolderPattern,
                "SCSMeta.xml"));

        /// <summary>
        /// The containing IDEFINE folder path matcher
        /// </summary>
        public static readonly Regex ContainingSCSIDefineFolderPathMatcher = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_RS_FOLDER_PATH),
                GuidFolderPattern,
                FolderStructureDefinition.SYSTEM_RS_SOURCE_FOLDER_NAME,
                SCSFolderPattern,
                FolderStructureDefinition.IDEFINE_FOLDER_NAME));

        /// <summary>
        /// The SCS implementation engineering Column output configuration file path matcher
        /// </summary>
        public static readonly Regex SCSIDefineOutputConfigurationFilePathMatcher = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_RS_FOLDER_PATH),
                GuidFolderPattern,
                FolderStructureDefinition.SYSTEM_RS_SOURCE_FOLDER_NAME,
                SCSFolderPattern,
                FolderStructureDefinition.IDEFINE_FOLDER_NAME,
                "OutputConfiguration.xml"));

        /// <summary>
        /// The SCS implementation engineering file name FBInstances file path matcher
        /// </summary>
        public static readonly Regex SCSIDefineFBInstancesFilePathMatcher = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_RS_FOLDER_PATH),
                GuidFolderPattern,
                FolderStructureDefinition.SYSTEM_RS_SOURCE_FOLDER_NAME,
                SCSFolderPattern,
                FolderStructureDefinition.IDEFINE_FOLDER_NAME,
                "FBInstances.xml"));

        /// <summary>
        /// The SCS communication IO configuration file path matcher
        /// </summary>
        public static readonly Regex SCSCommIODefinitionFilePathMatcher = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_RS_FOLDER_PATH),
                GuidFolderPattern,
                FolderStructureDefinition.SYSTEM_RS_SOURCE_FOLDER_NAME,
                SCSFolderPattern,
                FolderStructureDefinition.COMMIO_FOLDER_NAME,
                string.Format(CultureInfo.InvariantCulture, "({0}|{1}|{2}|{3})",
                    "SafetyCommIO_WW.sqlite",
                    "SafetyCommIO_XW.sqlite",
                    "SafetyCommIO_WBTag.sqlite",
                    "SafetyCommIO_XBTag.sqlite")));

        /// <summary>
        /// The SCS communication IO metafile path matcher
        /// </summary>
        public static readonly Regex SCSCommIOMetaFilePathMatcher = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_RS_FOLDER_PATH),
                GuidFolderPattern,
                FolderStructureDefinition.SYSTEM_RS_SOURCE_FOLDER_NAME,
                SCSFolderPattern,
                FolderStructureDefinition.SCS_COMMIO_FOLDER_NAME,
                "SafetyCommIO_Meta.xml"));

        /// <summary>
        /// The SCS IOM folder children path matcher
        /// </summary>
        public static readonly Regex SCSIOMProfinetFolderChildrenPathMatcher = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_FOLDER_PATH),
                ProjectFolderPattern,
                GuidFolderPattern,
                FolderStructureDefinition.SYSTEM_RS_SOURCE_FOLDER_NAME,
                SCSFolderPattern,
                SCSIOMPattern,
                NodeFolderPattern,
                IOModuleFolderPattern,
                FolderStructureDefinition.SCS_IOM_PROFINET_ROOT_FOLDER_NAME) +
                Regex.Escape(@"\"));

        /// <summary>
        /// The profibet file path matcher
        /// </summary>
        public static readonly Regex ProfinetFilePathMatcher = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_FOLDER_PATH),
                ProjectFolderPattern,
                GuidFolderPattern,
                FolderStructureDefinition.SYSTEM_RS_SOURCE_FOLDER_NAME,
                FCS_SCS_FolderPattern,
                FCS_SCS_IOMPattern,
                NodeFolderPattern,
                IOModuleFolderPattern,
                FolderStructureDefinition.SCS_IOM_PROFINET_ROOT_FOLDER_NAME,
                string.Format(
                    CultureInfo.InvariantCulture,
                    "({0}|{1}|{2}|{3}|{4}|{5})",
                    "ProfinetPjt.spj",
                    "Config.nxd",
                    "Config.xml",
                    "config_prn.xml",
                    CreatePathRegexString(
                        FolderStructureDefinition.SCS_IOM_PROFINET_PROJECT_FOLDER_NAME
                        , "config_prn.xml"),
                    CreatePathRegexString(
                        FolderStructureDefinition.SCS_IOM_PROFINET_PROJECT_FOLDER_NAME
                        , FolderStructureDefinition.SCS_IOM_PROFINET_DATA_FOLDER_NAME
                        , "SYCON_net.xml"))
                ));

        /// <summary>
        /// The SCS IOM folder directory path matcher
        /// </summary>
        public static readonly Regex SCSProfinetDirectoryPathMatcher = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_RS_FOLDER_PATH),
                GuidFolderPattern,
                FolderStructureDefinition.SYSTEM_RS_SOURCE_FOLDER_NAME,
                SCSFolderPattern,
                SCSIOMPattern,
                NodeFolderPattern,
                IOModuleFolderPattern,
                FolderStructureDefinition.SCS_IOM_PROFINET_ROOT_FOLDER_NAME + EndPatternOfIncludedPathSeparatorChar));

        /// <summary>
        /// The containing SCS folder source path matcher
        /// </summary>
        public static readonly Regex ContainsSCSFolderOfProjectPath = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_RS_FOLDER_PATH),
                GuidFolderPattern,
                FolderStructureDefinition.SYSTEM_RS_PROJECT_FOLDER_NAME,
                SCSFolderPattern));

        /// <summary>
        /// The containing SCS folder project path matcher
        /// </summary>
        public static readonly Regex SCSFolderOfProjectPathMatcher = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_RS_FOLDER_PATH),
                GuidFolderPattern,
                FolderStructureDefinition.SYSTEM_RS_PROJECT_FOLDER_NAME,
                SCSFolderPattern + EndPatternOfIncludedPathSeparatorChar));

        /// <summary>
        /// The SCS project atr file path matcher
        /// </summary>
        public static readonly Regex SCSProjectAtrFilePathMatcher = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_RS_FOLDER_PATH),
                GuidFolderPattern,
                FolderStructureDefinition.SYSTEM_RS_PROJECT_FOLDER_NAME,
                SCSFolderPattern,
                FolderStructureDefinition.SYSTEM_RS_PROJECT_WELBETOR_SCS_FOLDER_NAME,
                FolderStructureDefinition.SYSTEM_RS_PROJECT_ETC_FOLDER_NAME,
                "SCSProject.atr"));

        /// <summary>
        /// The SCS StnConf file path matcher
        /// </summary>
        public static readonly Regex SCSStnConfFilePathMatcher = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_RS_FOLDER_PATH),
                GuidFolderPattern,
                FolderStructureDefinition.SYSTEM_RS_PROJECT_FOLDER_NAME,
                SCSFolderPattern,
                FolderStructureDefinition.SYSTEM_RS_PROJECT_WELBETOR_SCS_FOLDER_NAME,
                FolderStructureDefinition.SYSTEM_RS_PROJECT_INTEGRATION_FOLDER_NAME,
                FolderStructureDefinition.SYSTEM_RS_PROJECT_CONFIGURATION_FOLDER_NAME,
                "StnConf.edf"));

        /// <summary>
        /// The SCS ProjectProp file path matcher
        /// </summary>
        public static readonly Regex SCSProjectPropFilePathMatcher = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_RS_FOLDER_PATH),
                GuidFolderPattern,
                FolderStructureDefinition.SYSTEM_RS_PROJECT_FOLDER_NAME,
                SCSFolderPattern,
                FolderStructureDefinition.SYSTEM_RS_PROJECT_WELBETOR_SCS_FOLDER_NAME,
                FolderStructureDefinition.SYSTEM_RS_PROJECT_CHGFILE_FOLDER_NAME,
                "ProjectProp.edf"));

        /// <summary>
        /// The SCS Safety Data file path matcher
        /// </summary>
        public static readonly Regex SCSProjectSafetyDataPathMatcher = new Regex(
            CreatePathRegexString(
                Regex.Escape(FolderStructureDefinition.SYSTEM_RS_FOLDER_PATH),
                GuidFolderPattern,
                FolderStructureDefinition.SYSTEM_RS_PROJECT_FOLDER_NAME,
                SCSFolderPattern,
                FolderStructureDefinition.SYSTEM_RS_PROJECT_WELBETOR_SCS_FOLDER_NAME,
                FolderStructureDefinition.SYSTEM_RS_PROJECT_SAFETY_FOLDER_NAME,
                FolderStructureDefinition.SYSTEM_RS_PROJECT_SKELTON_FOLDER_NAME,
                "SFDATA-s.l"));
        #endregion

        /// <summary>
        /// The property file name.
        /// </summary>
        public static readonly string PropertyFileName = "Property.xml";

        /// <summary>
        /// The layout file name.
        /// </summary>
        public static readonly string LayoutFileName = "Layout.xml";

        /// <summary>
        /// The paragraphs folder name.
        /// </summary>
        public static readonly string ParagraphsFolderName = "Paragraphs";

        #region FDS
        /// <summary>
        /// Any name with at least one character before ".docx" matches, for example "A.docx". A
        /// bare ".docx" does not match.
        /// </summary>
        private const string FDSParagraphFileNamePattern = @".+\.docx";
        /// <summary>
        /// Kept as its own constant so the generated document name rule can change apart from the
        /// paragraph rule.
        /// </summary>
        private const string FDSGeneratedDocumentFileNamePattern = @".+\.docx"; // Same as FDSParagraphFileNamePattern.
        /// <summary>
        /// The header group captures the first two hex digits of the GUID, and \k&lt;header&gt;
        /// requires the GUID folder to start with those same two digits. For example
        /// "FDS\3F\3F12AB34-0000-0000-0000-000000000000" matches, but "FDS\3F\4A12AB34-..." does
        /// not. There is no "$", so any path below the GUID folder also matches.
        /// </summary>
        private const string FDSFolderPathPattern =
            @"^\\?Data\\Document\\Docs\\FDS\\(?<header>[A-F0-9]{2})\\\k<header>[A-F0-9]{6}-[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{12}\\?"; // trailing '\\' is optional.

        /// <summary>
        /// Unlike the folder pattern, this ends with "$", so only Property.xml directly inside the
        /// GUID folder matches. Files deeper down or with extra text after the name do not.
        /// </summary>
        private static readonly string FDSPropertyFilePathPattern = @"^\\?Data\\Document\\Docs\\FDS\\(?<header>[A-F0-9]{2})\\\k<header>[A-F0-9]{6}-[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{12}\\" + PropertyFileName + "$";
        /// <summary>
        /// Same bucket and GUID rule as the property file, but for Layout.xml directly in the GUID
        /// folder.
        /// </summary>
        private static readonly string FDSLayoutFilePathPattern = @"^\\?Data\\Document\\Docs\\FDS\\(?<header>[A-F0-9]{2})\\\k<header>[A-F0-9]{6}-[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{12}\\" + LayoutFileName + "$";
        /// <summary>
        /// Only a .docx directly in the GUID folder matches. A .docx under Paragraphs is matched by
        /// FDSParagraphFilePathPattern instead, because this pattern needs the name right after the
        /// GUID separator and ".+" would also take in the folder name.
        /// </summary>
        private static readonly string FDSGeneratedDocumentFilePathPattern = @"^\\?Data\\Document\\Docs\\FDS\\(?<header>[A-F0-9]{2})\\\k<header>[A-F0-9]{6}-[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{12}\\" + FDSGeneratedDocumentFileNamePattern + "$";
        /// <summary>
        /// The "\\\\?" in a normal string becomes the regex "\\?", which allows one optional
        /// trailing backslash before the end, so "...\Paragraphs" and "...\Paragraphs\" both match.
        /// </summary>
        private static readonly string FDSParagraphsFolderPathPattern = @"^\\?Data\\Document\\Docs\\FDS\\(?<header>[A-F0-9]{2})\\\k<header>[A-F0-9]{6}-[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{12}\\" + ParagraphsFolderName + "\\\\?$";
        /// <summary>
        /// The file must sit directly in the Paragraphs folder of a GUID folder whose name starts
        /// with its two-digit bucket.
        /// </summary>
        private static readonly string FDSParagraphFilePathPattern = @"^\\?Data\\Document\\Docs\\FDS\\(?<header>[A-F0-9]{2})\\\k<header>[A-F0-9]{6}-[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{12}\\" + ParagraphsFolderName + @"\\" + FDSParagraphFileNamePattern + "$";

        /// <summary>
        /// Same two-digit bucket and GUID rule as the FDS folder, but under Templates. There is no
        /// end anchor, so paths inside a template folder match too.
        /// </summary>
        private const string TemplateFolderPathPattern =
            @"^\\?Data\\Document\\Docs\\Templates\\(?<header>[A-F0-9]{2})\\\k<header>[A-F0-9]{6}-[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{12}\\?"; // trailing '\\' is optional.

        /// <summary>
        /// FDS folder path pattern matcher.
        /// </summary>
        public static readonly Regex FDSFolderPathMatcher = new Regex(FDSFolderPathPattern);

        /// <summary>
        /// Property.xml file path pattern matcher.
        /// </summary>
        public static readonly Regex FDSPropertyFilePathMatcher = new Regex(FDSPropertyFilePathPattern);

        /// <summary>
        /// Layout.xml file path pattern matcher.
        /// </summary>
        public static readonly Regex FDSLayoutFilePathMatcher = new Regex(FDSLayoutFilePathPattern);

        /// <summary>
        /// The .docx file path pattern matcher.
        /// </summary>
        public static readonly Regex FDSGeneratedDocumentFilePathMatcher = new Regex(FDSGeneratedDocumentFilePathPattern);

        /// <summary>
        /// Paragraphs folder path pattern matcher.
        /// </summary>
        public static readonly Regex FDSParagraphsFolderPathMatcher = new Regex(FDSParagraphsFolderPathPattern);

        /// <summary>
        /// Paragraphs .docx file path pattern matcher.
        /// </summary>
        public static readonly Regex FDSParagraphFilePathMatcher = new Regex(FDSParagraphFilePathPattern);

        /// <summary>
        /// Template folder path pattern matcher.
        /// </summary>
        public static readonly Regex TemplateFolderPathMatcher = new Regex(TemplateFolderPathPattern);
        #endregion FDS

        #region Modpack

        /// <summary>
        /// The modpack folder path pattern.
        /// </summary>
        private static readonly string ModpackModuleFolderPathPattern =
            @"^\\?Data\\MOC\\Modpacks\\[0-9]{10}" +
            @"\\?" /* optional trailing "\\" */;

        /// <summary>
        /// The modpack ID pattern.
        /// </summary>
        private static readonly string ModpackIdPattern = @"[0-9]{10}";

        /// <summary>
        /// The modpack folder path pattern matcher.
        /// </summary>
        public static readonly Regex ModpackModuleFolderPathMatcher = new Regex(ModpackModuleFolderPathPattern);

        /// <summary>
        /// The modpack ID pattern matcher.
        /// </summary>
        public static readonly Regex ModpackIdMatcher = new Regex(ModpackIdPattern);

        #endregion Modpack

        #region CreatePathRegex
        /// <summary>
        /// Creates the path regular expression string.
        /// </summary>
        /// <param name="paths">The paths.</param>
        /// <returns></returns>
        private static string CreatePathRegexString(params string[] paths)
        {
            // Each segment is joined with the escaped repository separator, so
            // the backslash becomes "\\" in the pattern. Segments go in as raw regex text, which
            // is why callers run Regex.Escape on full folder paths but pass patterns such as
            // GuidFolderSetPattern unchanged. No end anchor is added; callers append END,
            // EndPatternOfIncludedPathSeparatorChar or their own tail when they need an exact
            // match. With no segments, only the "^?" prefix is returned.
            return "^?" + string.Join(Regex.Escape(@"\"), paths);
        }

        /// <summary>
        /// The create path regex.
        /// </summary>
        /// <param name="paths">The paths.</param>
        /// <returns></returns>
        private static Regex CreatePathRegex(params string[] paths)
        {
            // Builds a new Regex on every call, so it should be used only to set up static fields,
            // not in loops.
            return new Regex(CreatePathRegexString(paths));
        }

        /// <summary>
        /// Gets the application module subfoler's file path matcher.
        /// </summary>
        /// <param name="subFolderName">The subfolder name.</param>
        /// <param name="fileName">The file name.</param>
        /// <returns>The application module subfoler's file path matcher.</returns>
        public static Regex GetAppModuleSubFolderFilePathMatcher(string subFolderName, string fileName)
        {
            // Both names become part of the pattern, so an empty value would produce a pattern
            // that matches the wrong level.
            ArgumentChecker.CheckNullOrEmpty(subFolderName, nameof(subFolderName));
            // fileName is inserted without escaping, so it is read as regex. A "." in it matches
            // any character, for example "Meta.xml" also matches "MetaXxml".
            ArgumentChecker.CheckNullOrEmpty(fileName, nameof(fileName));

            // The result is shaped like MODULES_FOLDER_PATH\XX\XX…GUID\subFolderName\fileName,
            // with the GUID folder in its two-digit bucket. Each call compiles a new Regex.
            return new Regex(CreatePathRegexString(
                    Regex.Escape(FolderStructureDefinition.MODULES_FOLDER_PATH),
                    GuidFolderSetPattern,
                    subFolderName,
                    fileName));
        }
        #endregion

        /// <summary>
        /// [Data]/Design/System/RS/GUID/Project/SCS0001/.../Etc/
        /// →SCSProject.atr
        /// </summary>
        /// <param name="sysPjtId">System PJT ID</param>
        /// <param name="stnName"> Station Name</param>
        /// <returns></returns>
        public static Rpr CreateSCSProjectAtrRpr(SystemProjectId sysPjtId, StationName stnName)
        {
            // Both ids are turned into folder names through ToString, so null has to be rejected
            // before the path is built.
            ArgumentChecker.CheckNull(sysPjtId, nameof(sysPjtId));
            // The station name becomes the folder under Project, for example "SCS0001", in the
            // same position that SCSProjectAtrFilePathMatcher matches with SCSFolderPattern.
            ArgumentChecker.CheckNull(stnName, nameof(stnName));

            // The folders are joined in the same order that SCSProjectAtrFilePathMatcher checks:
            // RS root, project GUID, Project, station, SCS folder, Etc, and then SCSProject.atr.
            var rpr = new Rpr(
                IoPathExtension.Combine(
                    FolderStructureDefinition.SYSTEM_RS_FOLDER_PATH
                    , sysPjtId.ToString()
                    , FolderStructureDefinition.SYSTEM_RS_PROJECT_FOLDER_NAME
                    , stnName.ToString()
                    , FolderStructureDefinition.SYSTEM_RS_PROJECT_WELBETOR_SCS_FOLDER_NAME
                    , FolderStructureDefinition.SYSTEM_RS_PROJECT_ETC_FOLDER_NAME
                    , "SCSProject.atr"));
            // Returns a new Rpr on every call. Nothing is checked or created on disk here.
            return rpr;
        }
    }
}
