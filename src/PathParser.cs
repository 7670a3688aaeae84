/*
 * Classifies project-relative paths (Rpr values) by reading their folder nodes and file names. It
 * can return a module kind, a folder or application-folder kind, a document kind or a file kind,
 * and it can build a typed module ID from a GUID folder. File kinds are resolved in two stages.
 * First an exact file-name table is checked and the hit is confirmed against a location regex. If
 * that fails, an ordered list of predicate/resolver pairs is scanned. All lookup tables are static
 * readonly and built once, and no method keeps state between calls, so results depend only on the
 * path passed in.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// Static, stateless classifier. Each public method either checks its argument for null or
    /// throws on null, then tests the path against fixed layouts in a set order, so the first
    /// layout that matches decides the result.
    /// </summary>
    public static class PathParser
    {
        #region 定数

        /// <summary>
        /// Zero-based index into Rpr.Nodes where GetModuleId reads the module GUID folder. A path
        /// therefore needs at least six nodes (indexes 0 to 5) before an ID can be extracted.
        /// </summary>
        private const int ModuleIdFolderIndex = 5;
        /// <summary>
        /// Folder names used to build the segment lists for the document-type checks below, for
        /// example Data, Design, Common and Profile for the alarm profile layout.
        /// </summary>
        private const string DataFolder = "Data";
        private const string DocumentFolder = "Document";
        private const string DocsFolder = "Docs";
        private const string MOCFolder = "MOC";
        private const string ModpacksFolder = "Modpacks";
        private const string DesignFolder = "Design";
        private const string CommonFolder = "Common";
        private const string ProfileFolder = "Profile";
        private const string GridRulesFolder = "GridRules";
        private const string ClassFolder = "Class";
        private const string ApplicationFolder = "Application";
        private const string SystemFolder = "System";
        /// <summary>
        /// Last segment of the IsInControlLogicFoler layout, which comes right after the module
        /// GUID folder.
        /// </summary>
        private const string ControlLogicFoler = "ControlLogic";
        /// <summary>
        /// Zero-based node index checked by ContainsIOMFolder. The path needs at least eight nodes
        /// for that check to look at it.
        /// </summary>
        private const int IOMFolderIndex = 7;
        private const string IOMFolder = "IOM";
        private const string IOM2Folder = "IOM2";

        /// <summary>
        /// Depths used by TryGetGridRuleFileType. At depth 6 the GridRule file's own parent folder
        /// names the rule kind. At depth 7, when the parent path holds a GUID, the grandparent
        /// folder names it instead.
        /// </summary>
        private const int GridRuleFileDepth = 6;
        private const int GridRuleFileDepthForExistSourceFolder = 7;

        /// <summary>
        /// First-stage lookup keyed by exact file name with the default case-sensitive comparer.
        /// Several names share one type, for example the four SafetyCommIO_*.sqlite files all map
        /// to SafetyCommIODefinition. A hit counts only if ValidateFileType also accepts the path's
        /// location.
        /// </summary>
        private static readonly Dictionary<string, FileType> fileTypes = new Dictionary<string, FileType>
        {
            { "AppFolderMeta.xml", FileType.AppFolderMeta },
            { "AppModuleMeta.xml", FileType.AppModuleMeta },
            { "ClassModuleMeta.xml", FileType.ClassModuleMeta },
            { "ModpackMeta.xml", FileType.ModpackModuleMeta },
            { "CommIO_Meta.xml", FileType.CommIOMeta },
            { "PrintoutMessage.gz", FileType.FCSMessage },
            { "Annunciator.gz", FileType.FCSMessage },
            { "OperatorGuide.gz", FileType.FCSMessage },
            { "SignalEvent.gz", FileType.FCSMessage },
            { "CommonSwitch.gz", FileType.FCSSwitch },
            { "GlobalSwitch.gz", FileType.FCSSwitch },
            { "SafetyIOListMeta.xml", FileType.SafetyIOListMeta },
            { "SCSMeta.xml", FileType.SCSMeta },
            { "SCSProject.atr", FileType.SCSProjectAtr },
            { "RSProjectDefinition.xml", FileType.RSProjectDefinition },
            { "ProjectProp.edf", FileType.SCSProjectProp },
            { "OutputConfiguration.xml", FileType.IDefineOutputConfiguration },
            { "FBInstances.xml", FileType.IDefineFBInstances },
            { "SafetyCommDataMeta.xml", FileType.SafetyCommDataMeta },
            { "SafetyCommDataList.sqlite", FileType.SafetyCommDataList },
            { "SafetyCommIO_WW.sqlite", FileType.SafetyCommIODefinition },
            { "SafetyCommIO_XW.sqlite", FileType.SafetyCommIODefinition },
            { "SafetyCommIO_WBTag.sqlite", FileType.SafetyCommIODefinition },
            { "SafetyCommIO_XBTag.sqlite", FileType.SafetyCommIODefinition },
            { "SafetyCommIO_Meta.xml", FileType.SafetyCommIOMeta },
            { "ProfinetPjt.spj", FileType.Profinet },
            { "Config.nxd", FileType.Profinet },
            { "Config.xml", FileType.Profinet },
            { "SYCON_net.xml", FileType.Profinet },
            { "config_prn.xml", FileType.Profinet },
            { "SFDATA-s.l", FileType.SCSSafetyData },
            { "ProjectProp.l", FileType.VPProjectPropL },
            { "VPProjectDefinition.xml", FileType.VPProjectDefinition },
            { "project.atr", FileType.VPProjectAtr },
            { "ClassFolderMeta.xml", FileType.ClassFolderMeta },
            { "GroupClassModuleMeta.xml", FileType.GroupClassModuleMeta },
            { "GroupAppModuleMeta.xml", FileType.GroupAppModuleMeta }
        };

        /// <summary>
        /// Location regexes used by ValidateFileType to confirm a name-based hit. AppFolderMeta,
        /// ClassModuleMeta, ModpackModuleMeta and CommIOMeta have no entry here, so those names are
        /// accepted wherever they appear.
        /// </summary>
        private static readonly Dictionary<FileType, Regex> fileType2Regex = new Dictionary<FileType, Regex>
        {
            { FileType.AppModuleMeta, PathPattern.AppModuleMetaFilePathMatcher },
            { FileType.SafetyIOListMeta, PathPattern.SafetyIOListMetaFilePathMatcher },
            { FileType.RSProjectDefinition, PathPattern.RSProjectProjectDefinitionFilePathMatcher },
            { FileType.SCSMeta, PathPattern.SCSMetaFilePathMatcher },
            { FileType.SCSProjectAtr, PathPattern.SCSProjectAtrFilePathMatcher },
            { FileType.SCSProjectProp, PathPattern.SCSProjectPropFilePathMatcher },
            { FileType.IDefineOutputConfiguration, PathPattern.SCSIDefineOutputConfigurationFilePathMatcher },
            { FileType.IDefineFBInstances, PathPattern.SCSIDefineFBInstancesFilePathMatcher },
            { FileType.SafetyCommDataMeta, PathPattern.SafetyCommDataMetaFilePathMatcher },
            { FileType.SafetyCommDataList, PathPattern.SafetyCommDataListFilePathMatcher},
            { FileType.SafetyCommIODefinition, PathPattern.SCSCommIODefinitionFilePathMatcher},
            { FileType.SafetyCommIOMeta, PathPattern.SCSCommIOMetaFilePathMatcher},
            { FileType.Profinet, PathPattern.ProfinetFilePathMatcher },
            { FileType.SCSSafetyData, PathPattern.SCSProjectSafetyDataPathMatcher },
            { FileType.VPProjectPropL, PathPattern.VPProjectPropLPathMatcher },
            { FileType.VPProjectDefinition, PathPattern.VPProjectProjectDefinitionFilePathMatcher },
            { FileType.VPProjectAtr, PathPattern.VPProjectProjectAtrFilePathMatcher },
            { FileType.FCSMessage, PathPattern.FCSMessageFilePathMatcher },
            { FileType.FCSSwitch, PathPattern.FCSSwitchFilePathMatcher },
            { FileType.ClassFolderMeta, PathPattern.ClassFolderMetaFilePathMatcher},
            { FileType.GroupClassModuleMeta, PathPattern.GroupClassModuleMetaFilePathMatcher},
            { FileType.GroupAppModuleMeta, PathPattern.GroupApplicationModuleMetaFilePathMatcher },
            { FileType.GroupAppModuleAllocation, PathPattern.GroupApplicationModuleAllocationFilePathMatcher },
        };

        /// <summary>
        /// Maps the folder that names a grid rule to its FileType. GetFileTypeOfGridRule consults
        /// it for GridRule.xml files under the Data/Design/Common/GridRules layout.
        /// </summary>
        private static readonly Dictionary<string, FileType> folderName2fileTypesForGridRule = new Dictionary<string, FileType>()
        {
            { FolderStructureDefinition.GRID_RULES_CONTROL_LOGIC_FOLDER_NAME, FileType.GridRuleOfControlLogic },
            { FolderStructureDefinition.GRID_RULES_ALARM_FOLDER_NAME, FileType.GridRuleOfAlarm },
            { FolderStructureDefinition.GRID_RULES_COMMON_SWITCH_FOLDER_NAME, FileType.GridRuleOfCommonSwitch },
            { FolderStructureDefinition.GRID_RULES_GLOBAL_SWITCH_FOLDER_NAME, FileType.GridRuleOfGlobalSwitch },
            { FolderStructureDefinition.GRID_RULES_ANNUNCIATOR_FOLDER_NAME, FileType.GridRuleOfAnnunciator },
            { FolderStructureDefinition.GRID_RULES_SIGNAL_EVENT_FOLDER_NAME, FileType.GridRuleOfSignalEvent },
            { FolderStructureDefinition.GRID_RULES_OPERATOR_GUIDE_FOLDER_NAME, FileType.GridRuleOfOperatorGuide },
            { FolderStructureDefinition.GRID_RULES_PRINTOUT_MESSAGE_FOLDER_NAME, FileType.GridRuleOfPrintoutMessage },
            { FolderStructureDefinition.GRID_RULES_IOC_FOLDER_NAME, FileType.GridRuleOfProcessIOList },
            { FolderStructureDefinition.GRID_RULES_COMM_CONF_FOLDER_NAME, FileType.GridRuleOfCommDataList },
            { FolderStructureDefinition.GRID_RULES_INSTANTIATION_FOLDER_NAME, FileType.GridRuleOfInstantiation }
        };

        /// <summary>
        /// RS counterpart of the grid-rule folder map. It has only two entries and is used for
        /// GridRule.xml files under the RS grid-rules folder.
        /// </summary>
        private static readonly Dictionary<string, FileType> folderName2fileTypesForRSGridRule = new Dictionary<string, FileType>()
        {
            { FolderStructureDefinition.GRID_RULES_SAFETY_IOC_FOLDER_NAME, FileType.GridRuleOfSafetyIOList },
            { FolderStructureDefinition.GRID_RULES_SAFETY_COMM_CONF_FOLDER_NAME, FileType.GridRuleOfSafetyCommDataList }
        };

        /// <summary>
        /// Second-stage ordered table. GetFileType calls each predicate in turn and returns the
        /// resolver of the first one that is true, even when that resolver yields Unspecified. For
        /// example, a StnConf.edf matching neither station regex returns Unspecified without the
        /// later entries being tried. Order also settles overlaps: NodeProperty entries come before
        /// the IOM-definition entries, and the general GridRules entry comes before the RS one. The
        /// depth tests run before the regexes and short-circuit them.
        /// </summary>
        private static readonly IList<Tuple<Func<Rpr, bool>, Func<Rpr, FileType>>> pathPattern2FileTypeList =
            new List<Tuple<Func<Rpr, bool>, Func<Rpr, FileType>>>()
            {
                new Tuple<Func<Rpr, bool>, Func<Rpr, FileType>>((rpr) => rpr.FileName == "StnConf.edf", (rpr) => GetFileTypeOfStnConfEdf(rpr)),
                new Tuple<Func<Rpr, bool>, Func<Rpr, FileType>>((rpr) => IsAlarmProfile(rpr), (rpr) => GetFileTypeOfAlarmProfile(rpr.FileName)),
                new Tuple<Func<Rpr, bool>, Func<Rpr, FileType>>((rpr) => IsInControlLogicFoler(rpr), (rpr) => GetFileTypeOfControlLogic(rpr.FileName)),
                new Tuple<Func<Rpr, bool>, Func<Rpr, FileType>>((rpr) => PathPattern.GroupApplicationModuleAllocationFilePathMatcher.IsMatch(rpr.RelativePath), (rpr) => FileType.GroupAppModuleAllocation),
                new Tuple<Func<Rpr, bool>, Func<Rpr, FileType>>((rpr) => rpr.GetDepth() == 10 && PathPattern.FCSSequenceLibraryMetaFilePathMatcher.IsMatch(rpr.RelativePath), (rpr) => FileType.FCSSequenceLibraryMeta),
                new Tuple<Func<Rpr, bool>, Func<Rpr, FileType>>(rpr => IsSystemCIList(rpr), rpr => FileType.SystemCIList),
                new Tuple<Func<Rpr, bool>, Func<Rpr, FileType>>(rpr => IsFieldCIList(rpr), rpr => FileType.FieldCIList),
                new Tuple<Func<Rpr, bool>, Func<Rpr, FileType>>(rpr => IsProcessIOList(rpr), rpr => FileType.IOList),
                new Tuple<Func<Rpr, bool>, Func<Rpr, FileType>>(rpr => IsCommDataIOList(rpr), rpr => FileType.CommIOList),
                new Tuple<Func<Rpr, bool>, Func<Rpr, FileType>>(rpr => IsSafetyIOList(rpr), rpr => FileType.SafetyIOList),
                new Tuple<Func<Rpr, bool>, Func<Rpr, FileType>>(rpr => IsVP_IODefinition(rpr), rpr => FileType.IODefinition),
                new Tuple<Func<Rpr, bool>, Func<Rpr, FileType>>(rpr => IsVP_NodeProperty(rpr), rpr => FileType.VPNodeProperty),
                new Tuple<Func<Rpr, bool>, Func<Rpr, FileType>>(rpr => IsVP_IOMDefinition(rpr), rpr => FileType.IOMDefinition),
                new Tuple<Func<Rpr, bool>, Func<Rpr, FileType>>(rpr => IsVP_CommIODefinition(rpr), rpr => FileType.CommDefinition),
                new Tuple<Func<Rpr, bool>, Func<Rpr, FileType>>(rpr => IsRS_IODefinition(rpr), rpr => FileType.SafetyIODefinition),
                new Tuple<Func<Rpr, bool>, Func<Rpr, FileType>>(rpr => IsRS_NodeProperty(rpr), rpr => FileType.RSNodeProperty),
                new Tuple<Func<Rpr, bool>, Func<Rpr, FileType>>(rpr => IsRS_IOMDefinition(rpr), rpr => FileType.SafetyIOMDefinition),
                new Tuple<Func<Rpr, bool>, Func<Rpr, FileType>>(rpr => IsFCSDrawing(rpr), rpr => FileType.FCSDrawing),
                new Tuple<Func<Rpr, bool>, Func<Rpr, FileType>>(rpr => rpr.FileName == "GridRule.xml" && IsGridRule(rpr), rpr => GetFileTypeOfGridRule(rpr)),
                new Tuple<Func<Rpr, bool>, Func<Rpr, FileType>>(rpr => rpr.FileName == "GridRule.xml" && IsRSGridRule(rpr), rpr => GetFileTypeOfRSGridRule(rpr)),
                new Tuple<Func<Rpr, bool>, Func<Rpr, FileType>>(rpr => rpr.GetDepth() == 7 && PathPattern.SequenceLibraryMetaFilePathMatcher.IsMatch(rpr.RelativePath), (rpr) => FileType.SequenceLibraryMeta),
                new Tuple<Func<Rpr, bool>, Func<Rpr, FileType>>(rpr => rpr.GetDepth() == 10 && PathPattern.FCSSequenceLibraryFilePathMatcher.IsMatch(rpr.RelativePath), (rpr) => FileType.FCSSequenceLibrary),
                new Tuple<Func<Rpr, bool>, Func<Rpr, FileType>>(rpr => IsSafetyIOParameterProfile(rpr), rpr => FileType.SafetyIOParameterProfile),
            };
        #endregion

        #region パブリックメソッド

        /// <summary>
        /// パスからモジュールタイプを返す
        /// </summary>
        /// <param name="path">対象パス</param>
        /// <exception cref="System.ArgumentNullException">引数がnullなら例外発生</exception>
        /// <returns>ModuleType</returns>
        public static ModuleTypeInternal GetModuleType(Rpr path)
        {
            // Throws directly instead of using ArgumentChecker as the other methods do. The thrown
            // exception is the same kind as the doc comment states.
            if (path == null) throw new ArgumentNullException("path");

            // Ordinal prefix test on the relative path. The class folder is tested before the
            // application folder, and a path under neither returns Unspecified.
            if (path.RelativePath.StartsWith(FolderStructureDefinition.CLASS_FOLDER_PATH, StringComparison.Ordinal))
                return ModuleTypeInternal.Class;
            if (path.RelativePath.StartsWith(FolderStructureDefinition.APPLICATION_FOLDER_PATH, StringComparison.Ordinal))
                return ModuleTypeInternal.Application;
            return ModuleTypeInternal.Unspecified;
        }

        /// <summary>
        /// パスからアプリケーションフォルダの種別を返す
        /// </summary>
        /// <param name="path">対象パス</param>
        /// <exception cref="System.ArgumentNullException">引数がnullなら例外発生</exception>
        /// <returns>ApplicationFolderType</returns>
        public static ApplicationFolderType GetApplicationFolderType(Rpr path)
        {
            ArgumentChecker.CheckNull(path, "path");

            // Node-id, module-id and group module-id patterns are tried in that order. A path
            // matching more than one gets the earliest kind.
            if (PathPattern.ContainsApplicationNodeIdFolder.IsMatch(path.RelativePath))
                return ApplicationFolderType.ApplicationNodeId;
            if (PathPattern.ContainsApplicationModuleIdFolder.IsMatch(path.RelativePath))
                return ApplicationFolderType.ApplicationModuleId;
            if (PathPattern.ContainsGroupApplicationModuleIdFolder.IsMatch(path.RelativePath))
                return ApplicationFolderType.GroupApplicationModuleId;
            return ApplicationFolderType.Unspecified;
        }

        /// <summary>
        /// パスから種別を返す
        /// </summary>
        /// <param name="path">対象パス</param>
        /// <exception cref="System.ArgumentNullException">引数がnullなら例外発生</exception>
        /// <returns>FolderType</returns>
        public static FolderType GetFolderType(Rpr path)
        {
            ArgumentChecker.CheckNull(path, "path");

            // Class patterns are all tried before application patterns, each in node-id,
            // module-id, group order. The first regex that matches decides the FolderType.
            if (PathPattern.ContainsClassNodeIdFolder.IsMatch(path.RelativePath))
                return FolderType.ClassNodeId;
            if (PathPattern.ContainsClassModuleIdFolder.IsMatch(path.RelativePath))
                return FolderType.ClassModuleId;
            if (PathPattern.ContainsGroupClassModuleIdFolder.IsMatch(path.RelativePath))
                return FolderType.GroupClassModuleId;
            if (PathPattern.ContainsApplicationNodeIdFolder.IsMatch(path.RelativePath))
                return FolderType.ApplicationNodeId;
            if (PathPattern.ContainsApplicationModuleIdFolder.IsMatch(path.RelativePath))
                return FolderType.ApplicationModuleId;
            if (PathPattern.ContainsGroupApplicationModuleIdFolder.IsMatch(path.RelativePath))
                return FolderType.GroupApplicationModuleId;
            return FolderType.Unspecified;
        }

        /// <summary>
        /// パスからファイル種別を返す
        /// </summary>
        /// <param name="path">対象パス</param>
        /// <exception cref="System.ArgumentNullException">引数がnullなら例外発生</exception>
        /// <returns>FileType</returns>
        public static FileType GetFileType(Rpr path)
        {
            if (path == null) throw new ArgumentNullException("path");

            // The bare file name is the key for the first-stage table, so matching is exact and
            // case-sensitive.
            string fileName = path.FileName;

            if (fileTypes.ContainsKey(fileName))
            {
                FileType fileType = fileTypes[fileName];
                // A name hit whose location regex fails does not return Unspecified here. It falls
                // through to the predicate table, so a Config.xml outside the Profinet location is
                // still tested against the ordered layouts.
                if (ValidateFileType(path, fileType)) return fileType;
            }
            // Stage two: linear scan in table order. The first true predicate ends the search.
            foreach (var item in pathPattern2FileTypeList)
            {
                if (item.Item1(path)) return item.Item2(path);
            }
            // Reached only when the name stage gave no confirmed hit and every predicate was
            // false.
            return FileType.Unspecified;
        }

        /// <summary>
        /// パスから種別を返す
        /// </summary>
        /// <param name="path">対象パス</param>
        /// <exception cref="System.ArgumentNullException">引数がnullなら例外発生</exception>
        /// <returns>DocumentType</returns>
        public static DocumentType GetDocumentType(Rpr path)
        {
            // Stays Unspecified when none of the layout checks below match.
            DocumentType documentType = DocumentType.Unspecified;

            if (path == null) throw new ArgumentNullException("path");

            // The sequence library layout is tested before every other document layout. It shares
            // the Data/Design/Common prefix with the alarm profile, system and grid-rule layouts.
            if (IsSequenceLibrary(path))
                return DocumentType.Library;

            // The if/else chain is ordered: document generation, modpack, alarm profile,
            // application module, class module, system structure, then both grid-rule layouts.
            // Both grid-rule layouts report DocumentType.GridRule.
            if (IsDocumentGeneration(path))
                return DocumentType.Document;

            else if (IsModpack(path))
                return DocumentType.Modpack;

            else if (IsAlarmProfile(path))
                return DocumentType.AlarmProfile;

            else if (IsApplicationModule(path))
                return DocumentType.ApplicationModule;

            else if (IsClassModule(path))
                return DocumentType.ClassModule;

            else if (IsSystemStructure(path))
                return DocumentType.SystemStructure;

            else if (IsGridRule(path))
                return DocumentType.GridRule;

            else if (IsRSGridRule(path))
                return DocumentType.GridRule;

            return documentType;
        }

        /// <summary>
        /// パスからモジュールIDを返す
        /// </summary>
        /// <param name="path">対象パス</param>
        /// <exception cref="System.ArgumentNullException">引数がnullなら例外発生</exception>
        /// <returns>モジュールID</returns>
        public static GuidBase GetModuleId(Rpr path)
        {
            if (path == null) throw new ArgumentNullException("path");
            // Guards the Nodes[5] read. For example, a path with only five nodes throws
            // FormatException here instead of an index error.
            if (path.Nodes.Count < ModuleIdFolderIndex + 1) throw new FormatException("The specified path does not have enough depth to extract module Id.");

            // The Guid(string) constructor throws FormatException when the sixth node is not GUID
            // text, so a folder that is not a GUID fails here.
            var moduleIdString = new Guid(path.Nodes[ModuleIdFolderIndex]);

            // Chooses the ID wrapper from the path's own ModuleType property, not from
            // GetModuleType, and wraps the same GUID as a class or application module ID.
            switch (path.ModuleType)
            {
                case ModuleTypeInternal.Class:
                    return new ClassModuleId(moduleIdString);
                case ModuleTypeInternal.Application:
                    return new ApplicationModuleId(moduleIdString);
                default:
                    // Any module type other than Class or Application, including Unspecified, is
                    // rejected with FormatException.
                    throw new FormatException("ModuleType of the specified path is invalid.");
            }
        }

        #endregion

        #region プライベートメソッド

        private static bool ContainsIOMFolder(Rpr path)
        {
            IList<string> nodes = path.Nodes;
            // Paths shorter than eight nodes cannot have the folder at index 7, so they return
            // false instead of indexing out of range.
            if (nodes.Count < IOMFolderIndex + 1)
                return false;
            // Accepts exactly four names at that node: IOM, IOM2, N-IO and FIO. The comparison is
            // ordinal and case-sensitive.
            return nodes[IOMFolderIndex] == IOMFolder || nodes[IOMFolderIndex] == IOM2Folder || nodes[IOMFolderIndex] == "N-IO" || nodes[IOMFolderIndex] == "FIO";
        }

        private static bool IsSequenceLibrary(Rpr path)
        {
            // Four-segment layout built from FolderStructureDefinition names. GetDocumentType
            // checks it first.
            return path.IsMatchedPattern(new List<string>()
            {
                FolderStructureDefinition.DATA_FOLDER_NAME,
                FolderStructureDefinition.DESIGN_FOLDER_NAME,
                FolderStructureDefinition.COMMON_UNDER_DESIGN_FOLDER_NAME,
                FolderStructureDefinition.COMMON_SEQUENCE_LIBRARY_FOLDER_NAME
            });
        }

        private static bool IsDocumentGeneration(Rpr path)
        {
            // Two-segment layout under Data: the Document folder.
            return path.IsMatchedPattern(new List<string> { DataFolder, DocumentFolder });
        }

        private static bool IsModpack(Rpr path)
        {
            // Modpack layout: Data, MOC, then Modpacks.
            return path.IsMatchedPattern(new List<string> { DataFolder, MOCFolder, ModpacksFolder });
        }

        private static bool IsAlarmProfile(Rpr path)
        {
            // Alarm profile layout: Data, Design, Common, Profile. GetFileType also uses it to
            // route files to GetFileTypeOfAlarmProfile.
            return path.IsMatchedPattern(new List<string> { DataFolder, DesignFolder, CommonFolder, ProfileFolder });
        }

        private static bool IsClassModule(Rpr path)
        {
            return path.IsMatchedPattern(new List<string> { DataFolder, DesignFolder, ClassFolder });
        }

        private static bool IsApplicationModule(Rpr path)
        {
            return path.IsMatchedPattern(new List<string> { DataFolder, DesignFolder, ApplicationFolder });
        }

        private static bool IsSystemStructure(Rpr path)
        {
            bool result = false;
            // A system structure path may follow either of two layouts: System directly under
            // Design, or System under Design/Common.
            if (IsSystem1(path) || (IsSystem2(path)))
            {
                return true;
            }
            return result;
        }

        private static bool IsSystem1(Rpr path)
        {
            return path.IsMatchedPattern(new List<string>()
            {
                DataFolder,
                DesignFolder,
                SystemFolder
            });
        }

        private static bool IsSystem2(Rpr path)
        {
            return path.IsMatchedPattern(new List<string>()
            {
                DataFolder,
                DesignFolder,
                CommonFolder,
                SystemFolder
            });
        }

        private static bool IsGridRule(Rpr path)
        {
            // General grid-rule layout ending in the GridRules folder. It serves both
            // GetDocumentType and the GridRule.xml entry in the predicate table.
            return path.IsMatchedPattern(new List<string>()
            {
                DataFolder,
                DesignFolder,
                CommonFolder,
                GridRulesFolder
            });
        }

        private static bool IsRSGridRule(Rpr path)
        {
            // RS grid-rule layout. It differs from IsGridRule only in the last folder, which comes
            // from FolderStructureDefinition.
            return path.IsMatchedPattern(new List<string>()
            {
                DataFolder,
                DesignFolder,
                CommonFolder,
                FolderStructureDefinition.RS_GRID_RULES_FOLDER_NAME
            });
        }

        private static bool IsInControlLogicFoler(Rpr path)
        {
            // Mixes literal folder names with PathPattern entries for the class-or-application
            // folder and the GUID folder set. Any file under a module's ControlLogic folder
            // satisfies it, and GetFileTypeOfControlLogic then resolves it by name.
            return path.IsMatchedPattern(new List<string>()
            {
                FolderStructureDefinition.DATA_FOLDER_NAME,
                FolderStructureDefinition.DESIGN_FOLDER_NAME,
                PathPattern.ClassOrApplicationFolerPattern,
                FolderStructureDefinition.MODULES_FOLDER_NAME,
                PathPattern.GuidFolderSetPattern,
                ControlLogicFoler
            });
        }

        private static bool IsSystemCIList(Rpr path)
        {
            // Full layout down to the file: a GUID folder under the system CI list folder, then
            // the fixed name SystemCIList.sqlite.
            return path.IsMatchedPattern(new List<string>()
            {
                FolderStructureDefinition.DATA_FOLDER_NAME,
                FolderStructureDefinition.DESIGN_FOLDER_NAME,
                FolderStructureDefinition.SYSTEM_FOLDER_NAME,
                FolderStructureDefinition.SYSTEM_CILIST_FOLDER_NAME,
                FolderStructureDefinition.SYSTEM_SYSTEM_UNDER_CILIST_FOLDER_NAME,
                PathPattern.GuidFolderPattern,
                "SystemCIList.sqlite"
            });
        }

        private static bool IsFieldCIList(Rpr path)
        {
            // Same shape as IsSystemCIList, but uses the field sub-folder and FieldCIList.sqlite.
            return path.IsMatchedPattern(new List<string>()
            {
                FolderStructureDefinition.DATA_FOLDER_NAME,
                FolderStructureDefinition.DESIGN_FOLDER_NAME,
                FolderStructureDefinition.SYSTEM_FOLDER_NAME,
                FolderStructureDefinition.SYSTEM_CILIST_FOLDER_NAME,
                FolderStructureDefinition.SYSTEM_FIELD_UNDER_CILIST_FOLDER_NAME,
                PathPattern.GuidFolderPattern,
                "FieldCIList.sqlite"
            });
        }

        private static bool IsProcessIOList(Rpr path)
        {
            // IO list layout: the IO sub-folder of the system IO list folder, a GUID folder, then
            // IOList.sqlite.
            return path.IsMatchedPattern(new List<string>()
            {
                FolderStructureDefinition.DATA_FOLDER_NAME,
                FolderStructureDefinition.DESIGN_FOLDER_NAME,
                FolderStructureDefinition.SYSTEM_FOLDER_NAME,
                FolderStructureDefinition.SYSTEM_IOLIST_FOLDER_NAME,
                FolderStructureDefinition.SYSTEM_IO_UNDER_IOLIST_FOLDER_NAME,
                PathPattern.GuidFolderPattern,
                "IOList.sqlite"
            });
        }

        private static bool IsCommDataIOList(Rpr path)
        {
            // Same shape as IsProcessIOList, but uses the comm-data sub-folder and
            // CommDataList.sqlite.
            return path.IsMatchedPattern(new List<string>()
            {
                FolderStructureDefinition.DATA_FOLDER_NAME,
                FolderStructureDefinition.DESIGN_FOLDER_NAME,
                FolderStructureDefinition.SYSTEM_FOLDER_NAME,
                FolderStructureDefinition.SYSTEM_IOLIST_FOLDER_NAME,
                FolderStructureDefinition.SYSTEM_COMMDATA_UNDER_IOLIST_FOLDER_NAME,
                PathPattern.GuidFolderPattern,
                "CommDataList.sqlite"
            });
        }

        private static bool IsSafetyIOList(Rpr path)
        {
            // Same shape as IsProcessIOList, but uses the safety IO sub-folder and
            // SafetyIOList.sqlite.
            return path.IsMatchedPattern(new List<string>()
            {
                FolderStructureDefinition.DATA_FOLDER_NAME,
                FolderStructureDefinition.DESIGN_FOLDER_NAME,
                FolderStructureDefinition.SYSTEM_FOLDER_NAME,
                FolderStructureDefinition.SYSTEM_IOLIST_FOLDER_NAME,
                FolderStructureDefinition.SYSTEM_SAFETYIO_UNDER_IOLIST_FOLDER_NAME,
                PathPattern.GuidFolderPattern,
                "SafetyIOList.sqlite"
            });
        }

        private static bool IsSafetyIOParameterProfile(Rpr path)
        {
            // Unlike the list checks above, there is no GUID folder. The fixed file name sits
            // directly under the safety IO profile folder.
            return path.IsMatchedPattern(new List<string>()
            {
                FolderStructureDefinition.DATA_FOLDER_NAME,
                FolderStructureDefinition.DESIGN_FOLDER_NAME,
                FolderStructureDefinition.SYSTEM_FOLDER_NAME,
                FolderStructureDefinition.IOPROFILE_FOLDER_NAME,
                FolderStructureDefinition.IOPROFILE_SAFETYIO_FOLDER_NAME,
                "SafetyIOParameterProfile.sqlite"
            });
        }

        private static bool IsVP_IOMDefinition(Rpr path)
        {
            // VP source layout: a GUID, the source folder, an FCS folder with four digits, an IOM
            // folder pattern, a Node folder, then a .txt name. IsVP_NodeProperty comes earlier in
            // the predicate table, so a NodeProperty.txt that fits both layouts resolves to
            // VPNodeProperty.
            return path.IsMatchedPattern(new List<string>()
            {
                FolderStructureDefinition.DATA_FOLDER_NAME,
                FolderStructureDefinition.DESIGN_FOLDER_NAME,
                FolderStructureDefinition.SYSTEM_FOLDER_NAME,
                FolderStructureDefinition.SYSTEM_VP_FOLDER_NAME,
                PathPattern.GuidPattern,
                FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME,
                "FCS[0-9]{4}",
                PathPattern.FCSIOMPattern,
                "Node[0-9]+",
                ".*.txt"
            });
        }

        private static bool IsVP_NodeProperty(Rpr path)
        {
            // Same VP layout as IsVP_IOMDefinition, but the last segment is the fixed name
            // NodeProperty.txt.
            return path.IsMatchedPattern(new List<string>()
            {
                FolderStructureDefinition.DATA_FOLDER_NAME,
                FolderStructureDefinition.DESIGN_FOLDER_NAME,
                FolderStructureDefinition.SYSTEM_FOLDER_NAME,
                FolderStructureDefinition.SYSTEM_VP_FOLDER_NAME,
                PathPattern.GuidPattern,
                FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME,
                "FCS[0-9]{4}",
                PathPattern.FCSIOMPattern,
                "Node[0-9]+",
                "NodeProperty.txt"
            });
        }

        private static bool IsVP_CommIODefinition(Rpr path)
        {
            // Builds the segment list step by step. The CommIO folder replaces the IOM and Node
            // levels, so this layout is shallower than the other VP ones.
            var pattern = new List<string>();
            pattern.Add(FolderStructureDefinition.DATA_FOLDER_NAME);
            pattern.Add(FolderStructureDefinition.DESIGN_FOLDER_NAME);
            pattern.Add(FolderStructureDefinition.SYSTEM_FOLDER_NAME);
            pattern.Add(FolderStructureDefinition.SYSTEM_VP_FOLDER_NAME);
            pattern.Add(PathPattern.GuidPattern);
            pattern.Add(FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME);
            pattern.Add("FCS[0-9]{4}");
            pattern.Add(FolderStructureDefinition.COMMIO_FOLDER_NAME);
            // Produces the single segment
            // "(CommIO_WW.sqlite|CommIO_XW.sqlite|CommIO_WBTag.sqlite|CommIO_XBTag.sqlite)".
            // InvariantCulture keeps the formatting independent of the current culture.
            pattern.Add(string.Format(CultureInfo.InvariantCulture,
                    "({0}|{1}|{2}|{3})",
                    "CommIO_WW.sqlite",
                    "CommIO_XW.sqlite",
                    "CommIO_WBTag.sqlite",
                    "CommIO_XBTag.sqlite"));

            return path.IsMatchedPattern(pattern);
        }

        private static bool IsVP_IODefinition(Rpr path)
        {
            // Same VP layout as IsVP_IOMDefinition, but it ends in an .sqlite name at the Node
            // level. It sits first among the VP entries in the predicate table.
            return path.IsMatchedPattern(new List<string>()
            {
                FolderStructureDefinition.DATA_FOLDER_NAME,
                FolderStructureDefinition.DESIGN_FOLDER_NAME,
                FolderStructureDefinition.SYSTEM_FOLDER_NAME,
                FolderStructureDefinition.SYSTEM_VP_FOLDER_NAME,
                PathPattern.GuidPattern,
                FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME,
                "FCS[0-9]{4}",
                PathPattern.FCSIOMPattern,
                "Node[0-9]+",
                ".*.sqlite"
            });
        }

        private static bool IsRS_IOMDefinition(Rpr path)
        {
            // RS counterpart of the VP layout. It uses the RS system and source folders, SCS
            // followed by four digits, and the SCS IOM pattern. IsRS_NodeProperty is listed before
            // it in the predicate table.
            return path.IsMatchedPattern(new List<string>()
            {
                FolderStructureDefinition.DATA_FOLDER_NAME,
                FolderStructureDefinition.DESIGN_FOLDER_NAME,
                FolderStructureDefinition.SYSTEM_FOLDER_NAME,
                FolderStructureDefinition.SYSTEM_RS_FOLDER_NAME,
                PathPattern.GuidPattern,
                FolderStructureDefinition.SYSTEM_RS_SOURCE_FOLDER_NAME,
                "SCS[0-9]{4}",
                PathPattern.SCSIOMPattern,
                "Node[0-9]+",
                ".*.txt"
            });
        }

        private static bool IsRS_NodeProperty(Rpr path)
        {
            // RS layout ending in the fixed name NodeProperty.txt.
            return path.IsMatchedPattern(new List<string>()
            {
                FolderStructureDefinition.DATA_FOLDER_NAME,
                FolderStructureDefinition.DESIGN_FOLDER_NAME,
                FolderStructureDefinition.SYSTEM_FOLDER_NAME,
                FolderStructureDefinition.SYSTEM_RS_FOLDER_NAME,
                PathPattern.GuidPattern,
                FolderStructureDefinition.SYSTEM_RS_SOURCE_FOLDER_NAME,
                "SCS[0-9]{4}",
                PathPattern.SCSIOMPattern,
                "Node[0-9]+",
                "NodeProperty.txt"
            });
        }

        private static bool IsRS_IODefinition(Rpr path)
        {
            // RS layout ending in an .sqlite name. It is the first RS entry in the predicate
            // table.
            return path.IsMatchedPattern(new List<string>()
            {
                FolderStructureDefinition.DATA_FOLDER_NAME,
                FolderStructureDefinition.DESIGN_FOLDER_NAME,
                FolderStructureDefinition.SYSTEM_FOLDER_NAME,
                FolderStructureDefinition.SYSTEM_RS_FOLDER_NAME,
                PathPattern.GuidPattern,
                FolderStructureDefinition.SYSTEM_RS_SOURCE_FOLDER_NAME,
                "SCS[0-9]{4}",
                PathPattern.SCSIOMPattern,
                "Node[0-9]+",
                ".*.sqlite"
            });
        }

        private static bool IsFCSDrawing(Rpr path)
        {
            // Under the VP folder and an FCS folder, it expects the function block folder and a
            // file named DR plus four digits with the .typ extension.
            return path.IsMatchedPattern(new List<string>()
            {
                FolderStructureDefinition.DATA_FOLDER_NAME,
                FolderStructureDefinition.DESIGN_FOLDER_NAME,
                FolderStructureDefinition.SYSTEM_FOLDER_NAME,
                FolderStructureDefinition.SYSTEM_VP_FOLDER_NAME,
                PathPattern.GuidPattern,
                FolderStructureDefinition.SYSTEM_RS_SOURCE_FOLDER_NAME,
                "FCS[0-9]{4}",
                FolderStructureDefinition.FUNCTION_BLOCK_FOLDER_NAME,
                "DR[0-9]{4}\\.typ"
            });
        }

        /// <summary>
        /// Picks the folder that names the rule from the file's depth, then looks that name up in
        /// the given map. It reports success only on an exact key hit and leaves Unspecified in the
        /// out value otherwise.
        /// </summary>
        private static bool TryGetGridRuleFileType(Rpr path, IDictionary<string, FileType> folderName2fileTypes, out FileType fileType)
        {
            fileType = FileType.Unspecified;

            var folderNameInLowerCase = string.Empty;
            // The depth-7 case is tested first and needs a GUID in the parent path. A depth-7 file
            // without one matches neither branch, so the lookup runs with an empty name.
            if (path.GetParent().ContainsGuidInPath() && path.GetDepth() == GridRuleFileDepthForExistSourceFolder)
            {
                // Depth 7: the extra folder sits between the rule folder and the file, so the rule
                // folder is the grandparent.
                folderNameInLowerCase = path.GetParent().GetParent().FileName;
            }
            else if (path.GetDepth() == GridRuleFileDepth)
            {
                // Depth 6: the file sits directly in the rule folder.
                folderNameInLowerCase = path.GetParent().FileName;
            }

            // The dictionary uses the default comparer, so the folder name must match the key
            // exactly, including case.
            if (folderName2fileTypes.ContainsKey(folderNameInLowerCase))
            {
                fileType = folderName2fileTypes[folderNameInLowerCase];
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true when no location regex is registered for the type. Otherwise it returns the
        /// regex result on the relative path.
        /// </summary>
        private static bool ValidateFileType(Rpr path, FileType fileType)
        {
            if (!fileType2Regex.ContainsKey(fileType))
            {
                return true;
            }
            if (fileType2Regex[fileType].IsMatch(path.RelativePath))
            {
                return true;
            }
            return false;
        }

        private static FileType GetFileTypeOfRSGridRule(Rpr path)
        {
            FileType fileType;
            // Uses the two-entry RS folder map. If no entry matches, the result is Unspecified.
            if (TryGetGridRuleFileType(path, folderName2fileTypesForRSGridRule, out fileType))
            {
                return fileType;
            }

            return FileType.Unspecified;
        }

        private static FileType GetFileTypeOfGridRule(Rpr path)
        {
            FileType fileType;
            // Uses the general grid-rule folder map. GetFileType returns an Unspecified result
            // from here as it is.
            if (TryGetGridRuleFileType(path, folderName2fileTypesForGridRule, out fileType))
            {
                return fileType;
            }

            return FileType.Unspecified;
        }

        /// <summary>
        /// Resolves files inside a ControlLogic folder by exact name. Any other name gives
        /// Unspecified, and the search ends there because the predicate already matched.
        /// </summary>
        private static FileType GetFileTypeOfControlLogic(string fileName)
        {
            if (fileName == "AlarmAttribute.xml")
            {
                return FileType.AlarmAttribute;
            }

            if (fileName == "ControlLogic.db")
            {
                return FileType.ControlLogic;
            }

            if (fileName == "TuningParameter.xml")
            {
                return FileType.TuningParameter;
            }

            if (fileName == "ModuleRule.xml")
            {
                return FileType.ModuleRule;
            }

            if (fileName == "Logic.typ")
            {
                return FileType.Logic;
            }

            if (fileName == "AlarmHistory.txt")
            {
                return FileType.AlarmHistory;
            }

            return FileType.Unspecified;
        }

        private static FileType GetFileTypeOfAlarmProfile(string fileName)
        {
            // Only AlarmProfile.xml inside the profile layout gets a type. Other files there
            // resolve to Unspecified.
            if (fileName == "AlarmProfile.xml")
            {
                return FileType.AlarmProfile;
            }

            return FileType.Unspecified;
        }

        private static FileType GetFileTypeOfStnConfEdf(Rpr path)
        {
            // The VP station regex is tried before the SCS one, so a path matching both is
            // reported as StnConfEdf.
            if (PathPattern.VPStnConfFilePathMatcher.IsMatch(path.RelativePath))
            {
                return FileType.StnConfEdf;
            }
            else if (PathPattern.SCSStnConfFilePathMatcher.IsMatch(path.RelativePath))
            {
                return FileType.SCSStnConfEdf;
            }

            return FileType.Unspecified;
        }

        #endregion
    }
}
