/*
 * Holds the names and AccessControlNodeType values that classify nodes of the access-control
 * browse tree, with one nested static class for each area: System for station contents, VPSystem
 * for VP project subfolders, Application, and Library for nodes shared by applications and class
 * libraries. Name constants serve as dictionary keys, and type constants say whether a node is a
 * Folder, File or GroupModule. The System maps are looked up first by station category and then by
 * child name. VPSystem's map is looked up by a project subfolder name.
 */
using System.Collections.Generic;

using NodeType = Welbetor.IA.daltaRix.ChronusENG.Services.Browse.AccessControl.Enums.AccessControlNodeType;
using ProjectStationCategory_VP = Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums.VPProjectStationCategory;
using ProjectStationCategory_RS = Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums.RSProjectStationCategory;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.AccessControl
{
    /// <summary>
    /// Everything here is a public const or a static map. C# copies const values into the
    /// assemblies that use them, so after changing one, every dependent assembly must be rebuilt.
    /// </summary>
    public static class NodeConstants
    {
        /// <summary>
        /// The top of the browse tree is always classified as a folder.
        /// </summary>
        public const NodeType RootNodeType = NodeType.Folder;

        /// <summary>
        /// VPStation2NodeTypeDic holds only an FCS entry and RSStation2NodeTypeDic holds only an
        /// SCS entry. Looking up any other category with the indexer throws KeyNotFoundException,
        /// so callers that may pass other categories need TryGetValue.
        /// </summary>
        public static class System
        {
            #region node names

            public const string CIListFolderName = "CI-List";
            public const string IOListFolderName = "I/O-List";
            public const string IOProfilesFolderName = "I/O-Profiles";

            public const string SafetyIOParameterProfileFileName = "Safety I/O Parameter Profile";

            public const string FCSModuleBindingName = "Module Binding";
            /// <summary>
            /// This has the same text as SCSCommIOName. The two never collide, because they sit in
            /// different per-category maps. Name keys use the default string comparer, which is
            /// case-sensitive, so "comm_i/o" finds nothing.
            /// </summary>
            public const string FCSCommIOName = "Comm_I/O";
            public const string FCSSequenceLibraryName = "SEQ_LIBRARY";
            public const string FCSIOMName = "IOM";
            /// <summary>
            /// IOM2 has no type constant of its own. In the FCS map, both "IOM" and "IOM2" resolve
            /// to FCSIOMNodeType, so editing that constant reclassifies both.
            /// </summary>
            public const string FCSIOM2Name = "IOM2";
            public const string FCSSwitchName = "SWITCH";
            public const string FCSMessageName = "MESSAGE";
            public const string FCSFunctionBlockName = "FUNCTION_BLOCK";

            /// <summary>
            /// In the SCS map, "N-IO" and "FIO" both resolve to SCSIOMNodeType.
            /// </summary>
            public const string SCSNIOName = "N-IO";
            public const string SCSFIOName = "FIO";
            public const string SCSiDefineConfigurationName = "iDefine";
            public const string SCSCommIOName = "Comm_I/O";
            #endregion

            #region node types

            /// <summary>
            /// VPSystem declares these two again as separate constants with the same Folder values,
            /// so a change here does not carry over to them.
            /// </summary>
            public const NodeType ProjectNodeType = NodeType.Folder;
            public const NodeType StationNodeType = NodeType.Folder;

            public const NodeType CIListFolderNodeType = NodeType.Folder;
            public const NodeType CIListNodeType = NodeType.File;

            public const NodeType IOListFolderNodeType = NodeType.Folder;
            public const NodeType IOListNodeType = NodeType.File;
            public const NodeType IOProfilesNodeType = NodeType.Folder;

            public const NodeType SafetyIOParameterProfileNodeType = NodeType.File;

            /// <summary>
            /// None of these three types has a matching name constant, and none of them is used by
            /// either station map.
            /// </summary>
            public const NodeType CommDataListNodeType = NodeType.File;
            public const NodeType SafetyIOListNodeType = NodeType.File;
            public const NodeType SafetyCommDataListNodeType = NodeType.File;

            public const NodeType FCSModuleBindingNodeType = NodeType.File;
            public const NodeType FCSCommIONodeType = NodeType.File;
            public const NodeType FCSSequenceLibraryNodeType = NodeType.Folder;
            public const NodeType FCSIOMNodeType = NodeType.Folder;
            public const NodeType FCSSwitchNodeType = NodeType.Folder;
            public const NodeType FCSMessageNodeType = NodeType.Folder;
            public const NodeType FCSFunctionBlockNodeType = NodeType.Folder;

            /// <summary>
            /// This one type covers two names, N-IO and FIO, so it cannot tell them apart.
            /// </summary>
            public const NodeType SCSIOMNodeType = NodeType.Folder;
            public const NodeType SCSiDefineConfigurationNodeType = NodeType.Folder;
            public const NodeType SCSCommIONodeType = NodeType.File;

            /// <summary>
            /// VPStation2NodeTypeDic
            /// </summary>
            public static IDictionary<ProjectStationCategory_VP, IDictionary<string, NodeType>> VPStation2NodeTypeDic = new Dictionary<ProjectStationCategory_VP, IDictionary<string, NodeType>>
            {
                {
                    ProjectStationCategory_VP.FCS, new Dictionary<string, NodeType>
                    {
                        { FCSModuleBindingName, FCSModuleBindingNodeType },
                        { FCSCommIOName, FCSCommIONodeType },
                        { FCSSequenceLibraryName, FCSSequenceLibraryNodeType },
                        { FCSIOMName, FCSIOMNodeType },
                        { FCSIOM2Name, FCSIOMNodeType },
                        { FCSSwitchName, FCSSwitchNodeType },
                        { FCSMessageName, FCSMessageNodeType },
                        { FCSFunctionBlockName, FCSFunctionBlockNodeType }
                    }
                }
            };

            /// <summary>
            /// RSStation2NodeTypeDic
            /// </summary>
            public static IDictionary<ProjectStationCategory_RS, IDictionary<string, NodeType>> RSStation2NodeTypeDic = new Dictionary<ProjectStationCategory_RS, IDictionary<string, NodeType>>
            {
                {
                    ProjectStationCategory_RS.SCS, new Dictionary<string, NodeType>
                    {
                        { SCSNIOName, SCSIOMNodeType },
                        { SCSFIOName, SCSIOMNodeType },
                        { SCSiDefineConfigurationName, SCSiDefineConfigurationNodeType },
                        { SCSCommIOName, SCSCommIONodeType }
                    }
                }
            };
            #endregion
        }

        /// <summary>
        /// VPSystem covers the COMMON and BATCH subfolders under a VP project; both are classified
        /// as folders.
        /// </summary>
        public static class VPSystem
        {
            #region node names

            public const string VPProjectCommonName = "COMMON";
            public const string VPProjectBatchName = "BATCH";
            #endregion

            #region node types

            public const NodeType ProjectNodeType = NodeType.Folder;
            public const NodeType StationNodeType = NodeType.Folder;

            public const NodeType VPProjectCommonNodeType = NodeType.Folder;
            public const NodeType VPProjectBatchNodeType = NodeType.Folder;

            /// <summary>
            /// The lookup needs the exact, case-sensitive name: "BATCH" gives Folder, but "Batch"
            /// is not found. The field is not readonly and the dictionary can be written, so any
            /// change made through it is seen by every caller.
            /// </summary>
            public static IDictionary<string, NodeType> ProjectSubName2NodeTypeDic = new Dictionary<string, NodeType>
            {
                { VPProjectCommonName, VPProjectCommonNodeType }, { VPProjectBatchName, VPProjectBatchNodeType }
            };
            #endregion
        }

        /// <summary>
        /// Define Constants for Application
        /// </summary>
        public static class Application
        {
            #region node types

            /// <summary>
            /// Application nodes come in three kinds. A folder is Folder, a module is File, and a
            /// group module is GroupModule, which keeps group modules apart from plain folders.
            /// </summary>
            public const NodeType FolderNodeType = NodeType.Folder;
            public const NodeType ModuleNodeType = NodeType.File;
            public const NodeType GroupApplicationModuleNodeType = NodeType.GroupModule;

            #endregion
        }

        /// <summary>
        /// Define Constants for Library Nodes shared with Application and ClassLibrary
        /// </summary>
        public static class Library
        {
            #region node names

            /// <summary>
            /// These display names are shared by application and class library trees, so renaming
            /// one affects both.
            /// </summary>
            public const string ModulesName = "Modules";
            public const string GroupModulesName = "Group Modules";
            public const string ProfilesName = "Profiles";
            public const string AlarmProfileName = "Alarm Profile";
            public const string SequenceLibrariesName = "Sequence Libraries";
            /// <summary>
            /// These three names are upper-case identifiers with underscores, unlike the spaced
            /// display names above. All three are classified as folders below.
            /// </summary>
            public const string SebolUserFunction = "SEBOL_USER_FUNCTION";
            public const string SfcSequence = "SFC_SEQUENCE";
            public const string UnitProcedure = "UNIT_PROCEDURE";
            #endregion

            #region node types

            public const NodeType ModulesNodeType = NodeType.Folder;
            public const NodeType GroupModulesNodeType = NodeType.Folder;
            public const NodeType ClassModuleNodeType = NodeType.File;
            public const NodeType ClassFolderNodeType = NodeType.Folder;
            /// <summary>
            /// This matches Application.GroupApplicationModuleNodeType, so group modules carry the
            /// same GroupModule kind in both the class and the application tree.
            /// </summary>
            public const NodeType GroupClassModuleNodeType = NodeType.GroupModule;
            public const NodeType ProfilesNodeType = NodeType.Folder;
            public const NodeType AlarmProfileNodeType = NodeType.File;
            public const NodeType LibrariesNodeType = NodeType.Folder;
            public const NodeType SebolUserFunctionType = NodeType.Folder;
            public const NodeType SfcSequenceType = NodeType.Folder;
            public const NodeType UnitProcedureType = NodeType.Folder;
            #endregion
        }
    }
}
