/*
 * Holds the folder names of the project tree as static strings, and the relative paths built from
 * them with PathExtension.Combine, mostly under the Data root. The URP helpers pass these paths,
 * sometimes extended with an id or file name, to IUrpHelper.CreateUrp. The single names come
 * first, then the composite paths, then two nested classes of integer constants. Depth gives
 * segment counts and PathIndex gives zero-based segment positions inside the station tree under
 * Data\Design\System. All members are static readonly or const, so each value is fixed once the
 * type is initialized.
 */
using Welbetor.IA.daltaRix.ChronusENG.IO;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    /// <summary>
    /// Static holder with no instance state. IOListUrpHelper, IOListUrpSet, ModpackUrpHelper,
    /// ModpackUrpSet and GeneralUrpHelper read its paths and pass them, or extensions of them, to
    /// CreateUrp.
    /// </summary>
    public static class FolderStructureDefinition
    {
        /// <summary>
        /// Root segment of every composite path below except TEMPLATE_FOLDER_PATH. Each path is
        /// computed from this field during type initialization, so renaming it moves all of them at
        /// once.
        /// </summary>
        public static readonly string DATA_FOLDER_NAME = "Data";
        /// <summary>
        /// Used alone for TEMPLATE_FOLDER_PATH, outside Data. It differs by one letter from
        /// TEMPLATES_FOLDER_NAME, which is the Templates folder under Data\Document\Docs.
        /// </summary>
        public static readonly string TEMPLATE_FOLDER_NAME = "Template";
        public static readonly string LABELS_FOLDER_NAME = "Labels";
        public static readonly string DOCUMENT_FOLDER_NAME = "Document";
        /// <summary>
        /// MOC_FOLDER_PATH is Data\MOC. ModpackUrpHelper places ModPackSettings.xml directly in it,
        /// while the Modpacks folder one level down holds one folder per ModpackId.
        /// </summary>
        public static readonly string MOC_FOLDER_NAME = "MOC";
        public static readonly string DESIGN_FOLDER_NAME = "Design";
        /// <summary>
        /// Several fields hold the same value System: this one, SYSTEM_FOLDER_NAME,
        /// SYSTEM_UNDER_COMMON_FOLDER_NAME and SYSTEM_SYSTEM_UNDER_CILIST_FOLDER_NAME. Each is a
        /// separate field, so editing one leaves the others unchanged.
        /// </summary>
        public static readonly string SYSTEM_UNDER_DATA_FOLDER_NAME = "System";
        public static readonly string VERSION_MANAGEMENT_FOLDER_NAME = "VersionManagement";
        /// <summary>
        /// Docs sits under Data\Document and is the parent of the Templates and FDS folders, giving
        /// TEMPLATES_FOLDER_PATH and FDS_FOLDER_PATH four segments each.
        /// </summary>
        public static readonly string DOCS_FOLDER_NAME = "Docs";
        public static readonly string MODPACKS_FOLDER_NAME = "Modpacks";
        /// <summary>
        /// Forms the prefix Data\Design\Common shared by COMMON_FOLDER_PATH, PROFILE_FOLDER_PATH
        /// and COMMON_SYSTEM_VP_FOLDER_PATH.
        /// </summary>
        public static readonly string COMMON_UNDER_DESIGN_FOLDER_NAME = "Common";
        public static readonly string CLASS_FOLDER_NAME = "Class";
        public static readonly string APPLICATION_FOLDER_NAME = "Application";
        /// <summary>
        /// Third segment of SYSTEM_FOLDER_PATH and of every CIList, IOList, IOProfile, VP and RS
        /// path. It puts all of them under Data\Design\System, the tree that the PathIndex
        /// positions count through.
        /// </summary>
        public static readonly string SYSTEM_FOLDER_NAME = "System";
        public static readonly string TEMPLATES_FOLDER_NAME = "Templates";
        public static readonly string FDS_FOLDER_NAME = "FDS";
        public static readonly string PROFILE_FOLDER_NAME = "Profile";
        /// <summary>
        /// GridRules and RSGridRules are different folders, as are Profile and RSProfile. Of these
        /// four, only Profile is built into a path here, as PROFILE_FOLDER_PATH.
        /// </summary>
        public static readonly string GRID_RULES_FOLDER_NAME = "GridRules";
        public static readonly string RS_GRID_RULES_FOLDER_NAME = "RSGridRules";
        /// <summary>
        /// Combined with VP_UNDER_SYSTEM_FOLDER_NAME into Data\Design\Common\System\VP.
        /// GeneralUrpHelper.CreateCommonUrp appends a VPFolderFileType file name to that path.
        /// </summary>
        public static readonly string SYSTEM_UNDER_COMMON_FOLDER_NAME = "System";
        /// <summary>
        /// The same value is held again by SEQUENCE_LIBRARY_FOLDER_NAME in the VP group. Its three
        /// subfolder names are likewise repeated by the SEQUENCE_LIBRARY_*_FOLDER_NAME fields.
        /// </summary>
        public static readonly string COMMON_SEQUENCE_LIBRARY_FOLDER_NAME = "SEQ_LIBRARY";
        public static readonly string RSPROFILE_FOLDER_NAME = "RSProfile";
        /// <summary>
        /// The Class and Application trees use the same three subfolder values, Modules, Nodes and
        /// GroupModules, but through separate fields. A change to one tree's field therefore does
        /// not rename the other tree's folder.
        /// </summary>
        public static readonly string CLASS_MODULES_FOLDER_NAME = "Modules";
        public static readonly string CLASS_NODES_FOLDER_NAME = "Nodes";
        public static readonly string CLASS_GROUP_MODULES_FOLDER_NAME = "GroupModules";
        public static readonly string NODES_FOLDER_NAME = "Nodes";
        public static readonly string MODULES_FOLDER_NAME = "Modules";
        public static readonly string APP_GROUP_MODULES_FOLDER_NAME = "GroupModules";
        /// <summary>
        /// These five sit directly under Data\Design\System. Only IOList's IO subfolder, IOProfile,
        /// VP and RS are built into paths below.
        /// </summary>
        public static readonly string SYSTEM_CILIST_FOLDER_NAME = "CIList";
        public static readonly string SYSTEM_IOLIST_FOLDER_NAME = "IOList";
        public static readonly string SYSTEM_IOPROFILE_FOLDER_NAME = "IOProfile";
        public static readonly string SYSTEM_VP_FOLDER_NAME = "VP";
        public static readonly string SYSTEM_RS_FOLDER_NAME = "RS";
        /// <summary>
        /// Rule-set folder names. IOC and CommunicationConfigurator each have a separate Safety
        /// counterpart field.
        /// </summary>
        public static readonly string GRID_RULES_CONTROL_LOGIC_FOLDER_NAME = "ControlLogic";
        public static readonly string GRID_RULES_ALARM_FOLDER_NAME = "Alarm";
        public static readonly string GRID_RULES_COMMON_SWITCH_FOLDER_NAME = "CommonSwitch";
        public static readonly string GRID_RULES_GLOBAL_SWITCH_FOLDER_NAME = "GlobalSwitch";
        public static readonly string GRID_RULES_ANNUNCIATOR_FOLDER_NAME = "Annunciator";
        public static readonly string GRID_RULES_SIGNAL_EVENT_FOLDER_NAME = "SignalEvent";
        public static readonly string GRID_RULES_OPERATOR_GUIDE_FOLDER_NAME = "OperatorGuide";
        public static readonly string GRID_RULES_PRINTOUT_MESSAGE_FOLDER_NAME = "PrintoutMessage";
        public static readonly string GRID_RULES_IOC_FOLDER_NAME = "IOC";
        public static readonly string GRID_RULES_COMM_CONF_FOLDER_NAME = "CommunicationConfigurator";
        public static readonly string GRID_RULES_SAFETY_IOC_FOLDER_NAME = "SafetyIOC";
        public static readonly string GRID_RULES_INSTANTIATION_FOLDER_NAME = "Instantiation";
        public static readonly string GRID_RULES_SAFETY_COMM_CONF_FOLDER_NAME = "SafetyCommunicationConfigurator";
        public static readonly string VP_UNDER_SYSTEM_FOLDER_NAME = "VP";
        public static readonly string SYSTEM_SYSTEM_UNDER_CILIST_FOLDER_NAME = "System";
        public static readonly string SYSTEM_FIELD_UNDER_CILIST_FOLDER_NAME = "Field";
        public static readonly string SYSTEM_ATTACHMENT_UNDER_CILIST_FOLDER_NAME = "Attachment";
        /// <summary>
        /// IOListUrpSet appends an IOListId to IOLIST_IO_FOLDER_PATH, giving
        /// Data\Design\System\IOList\IO\&lt;id&gt;. That folder holds IOListMeta.xml, IOList.sqlite
        /// and ColumnMappingConfiguration.xml.
        /// </summary>
        public static readonly string SYSTEM_IO_UNDER_IOLIST_FOLDER_NAME = "IO";
        public static readonly string SYSTEM_COMMDATA_UNDER_IOLIST_FOLDER_NAME = "CommData";
        public static readonly string SYSTEM_SAFETYIO_UNDER_IOLIST_FOLDER_NAME = "SafetyIO";
        public static readonly string SYSTEM_SAFETY_COMMDATA_UNDER_IOLIST_FOLDER_NAME = "SafetyCommData";
        public static readonly string SYSTEM_SAFETYIO_UNDER_IOPROFILE_FOLDER_NAME = "SafetyIO";
        /// <summary>
        /// Source and Project are declared separately for VP and RS with equal values. PathIndex
        /// puts both the Source station and the Project station at index 6 on each side.
        /// </summary>
        public static readonly string SYSTEM_VP_SOURCE_FOLDER_NAME = "Source";
        public static readonly string SYSTEM_VP_PROJECT_FOLDER_NAME = "Project";
        public static readonly string SYSTEM_RS_SOURCE_FOLDER_NAME = "Source";
        public static readonly string SYSTEM_RS_PROJECT_FOLDER_NAME = "Project";

        /// <summary>
        /// Same three values as the SEQUENCE_LIBRARY_*_FOLDER_NAME fields further down, declared
        /// independently.
        /// </summary>
        public static readonly string COMMON_SEQUENCE_LIBRARY_SEBOL_FOLDER_NAME = "SEBOL_USER_FUNCTION";
        public static readonly string COMMON_SEQUENCE_LIBRARY_SFC_FOLDER_NAME = "SFC_SEQUENCE";
        public static readonly string COMMON_SEQUENCE_LIBRARY_UNIT_FOLDER_NAME = "UNIT_PROCEDURE";

        /// <summary>
        /// IOPROFILE_FOLDER_PATH is built from this field rather than from
        /// SYSTEM_IOPROFILE_FOLDER_NAME, although both hold IOProfile.
        /// Depth.IO_PROFILE_FOLDER_DEPTH of 5 is one more than that four-segment path.
        /// </summary>
        public static readonly string IOPROFILE_FOLDER_NAME = "IOProfile";
        public static readonly string IOPROFILE_SAFETYIO_FOLDER_NAME = "SafetyIO";

        /// <summary>
        /// Subfolder names of the VP Project branch. The RS Project branch has its own set,
        /// including a separate ETC field.
        /// </summary>
        public static readonly string SYSTEM_VP_PROJECT_COMMON_FOLDER_NAME = "Common";
        public static readonly string SYSTEM_VP_PROJECT_BATCH_FOLDER_NAME = "Batch";
        public static readonly string SYSTEM_VP_PROJECT_ETC_FOLDER_NAME = "ETC";
        public static readonly string APPLICATION_MODULES_CONTROLLOGIC_FOLDER_NAME = "ControlLogic";

        /// <summary>
        /// Same three values as the APP_GROUP_MODULES_* fields below. They are separate fields, so
        /// a change here affects only the class tree.
        /// </summary>
        public static readonly string CLASS_GROUP_MODULES_ALLOCATION_FOLDER_NAME = "Allocation";
        public static readonly string CLASS_GROUP_MODULES_NARRATIVE_FOLDER_NAME = "Narrative";
        public static readonly string CLASS_GROUP_MODULES_ATTACHMENT_FOLDER_NAME = "Attachment";

        public static readonly string APP_GROUP_MODULES_ALLOCATION_FOLDER_NAME = "Allocation";
        public static readonly string APP_GROUP_MODULES_NARRATIVE_FOLDER_NAME = "Narrative";
        public static readonly string APP_GROUP_MODULES_ATTACHMENT_FOLDER_NAME = "Attachment";

        /// <summary>
        /// Holds the same value as Depth.SYSTEM_VP_PROJECT_STATION_FOLDER_DEPTH and
        /// SYSTEM_RS_PROJECT_STATION_FOLDER_DEPTH, but is static readonly rather than const. Its
        /// value is read at run time rather than copied into callers, and it cannot serve as a
        /// switch case label.
        /// </summary>
        public static readonly int STATION_SUB_FOLDER_DEPTH = 7;

        //VP
        public static readonly string FUNCTION_BLOCK_FOLDER_NAME = "FUNCTION_BLOCK";
        /// <summary>
        /// VP station-level folder names. IOM and IOM2 are distinct entries, and FIO and N-IO are
        /// further separate names.
        /// </summary>
        public static readonly string SWITCH_FOLDER_NAME = "SWITCH";
        public static readonly string MESSAGE_FOLDER_NAME = "MESSAGE";
        public static readonly string BINDING_FOLDER_NAME = "Binding";
        public static readonly string COMMIO_FOLDER_NAME = "CommIO";
        public static readonly string IOM_FOLDER_NAME = "IOM";
        public static readonly string IOM2_FOLDER_NAME = "IOM2";
        public static readonly string SEQUENCE_LIBRARY_FOLDER_NAME = "SEQ_LIBRARY";
        /// <summary>
        /// Profinet root, project and data folder names for FCS. The SCS_IOM_PROFINET_* fields in
        /// the RS group repeat these values.
        /// </summary>
        public static readonly string FCS_IOM_PROFINET_ROOT_FOLDER_NAME = "Profinet";
        public static readonly string FCS_IOM_PROFINET_PROJECT_FOLDER_NAME = "ProfinetPjt";
        public static readonly string FCS_IOM_PROFINET_DATA_FOLDER_NAME = "_S129";
        public static readonly string FIO_FOLDER_NAME = "FIO";
        public static readonly string NIO_FOLDER_NAME = "N-IO";

        public static readonly string IDEFINE_FOLDER_NAME = "iDefine";

        //RS
        public static readonly string SCS_COMMIO_FOLDER_NAME = "CommIO";
        /// <summary>
        /// Equal to the FCS_IOM_PROFINET_* values but held in separate fields, so the VP and RS
        /// Profinet layouts can be changed independently.
        /// </summary>
        public static readonly string SCS_IOM_PROFINET_ROOT_FOLDER_NAME = "Profinet";
        public static readonly string SCS_IOM_PROFINET_PROJECT_FOLDER_NAME = "ProfinetPjt";
        public static readonly string SCS_IOM_PROFINET_DATA_FOLDER_NAME = "_S129";

        public static readonly string WINDOW_FOLDER_NAME = "WINDOW";

        public static readonly string SYSTEM_RS_PROJECT_WELBETOR_SCS_FOLDER_NAME = "WELBETOR_SCS";

        /// <summary>
        /// Repeats the COMMON_SEQUENCE_LIBRARY_*_FOLDER_NAME values for the station-level sequence
        /// library. Depth.FCS_SEQ_LIB_TYPE_FOLDER_DEPTH of 9 counts a path ending at one of these
        /// type folders, against 5 for the common one.
        /// </summary>
        public static readonly string SEQUENCE_LIBRARY_SEBOL_FOLDER_NAME = "SEBOL_USER_FUNCTION";
        public static readonly string SEQUENCE_LIBRARY_SFC_FOLDER_NAME = "SFC_SEQUENCE";
        public static readonly string SEQUENCE_LIBRARY_UNIT_FOLDER_NAME = "UNIT_PROCEDURE";


        /// <summary>
        /// Subfolder names of the RS Project branch.
        /// </summary>
        public static readonly string SYSTEM_RS_PROJECT_ETC_FOLDER_NAME = "ETC";
        public static readonly string SYSTEM_RS_PROJECT_INTEGRATION_FOLDER_NAME = "INTEGRATION";
        public static readonly string SYSTEM_RS_PROJECT_CHGFILE_FOLDER_NAME = "ChgFile";
        public static readonly string SYSTEM_RS_PROJECT_SAFETY_FOLDER_NAME = "SAFETY";
        public static readonly string SYSTEM_RS_PROJECT_CONFIGURATION_FOLDER_NAME = "CONFIGURATION";
        /// <summary>
        /// Every name used by the path fields below is declared above them. Static readonly
        /// initializers run in textual order, so moving a name below a path that uses it would pass
        /// null to PathExtension.Combine.
        /// </summary>
        public static readonly string SYSTEM_RS_PROJECT_SKELTON_FOLDER_NAME = "SKELTON";


        //TemplateFolderPath
        public static readonly string TEMPLATE_FOLDER_PATH = PathExtension.Combine(
            TEMPLATE_FOLDER_NAME);

        // VersionManagementFolderPath
        public static readonly string VERSION_MANAGEMENT_FOLDER_PATH = PathExtension.Combine(
            DATA_FOLDER_NAME,
            VERSION_MANAGEMENT_FOLDER_NAME);

        // DocumentFolderPath
        public static readonly string DOCUMENT_FOLDER_PATH = PathExtension.Combine(
            DATA_FOLDER_NAME,
            DOCUMENT_FOLDER_NAME);

        // Docs(Folder)FolderPath
        public static readonly string DOCS_FOLDER_PATH = PathExtension.Combine(
            DATA_FOLDER_NAME, DOCUMENT_FOLDER_NAME, DOCS_FOLDER_NAME);

        // Templates FolderPath
        public static readonly string TEMPLATES_FOLDER_PATH = PathExtension.Combine(
            DATA_FOLDER_NAME, DOCUMENT_FOLDER_NAME, DOCS_FOLDER_NAME, TEMPLATES_FOLDER_NAME);

        // FDS FolderPath
        public static readonly string FDS_FOLDER_PATH = PathExtension.Combine(
            DATA_FOLDER_NAME, DOCUMENT_FOLDER_NAME, DOCS_FOLDER_NAME, FDS_FOLDER_NAME);

        // MOCFolderPath
        public static readonly string MOC_FOLDER_PATH = PathExtension.Combine(
            DATA_FOLDER_NAME,
            MOC_FOLDER_NAME);

        // ModpacksFolderPath
        public static readonly string MODPACKS_FOLDER_PATH = PathExtension.Combine(
            DATA_FOLDER_NAME,
            MOC_FOLDER_NAME,
            MODPACKS_FOLDER_NAME);

        // CommonFolderPath
        public static readonly string COMMON_FOLDER_PATH = PathExtension.Combine(
            DATA_FOLDER_NAME,
            DESIGN_FOLDER_NAME,
            COMMON_UNDER_DESIGN_FOLDER_NAME);

        // ProfileFolderPath
        public static readonly string PROFILE_FOLDER_PATH = PathExtension.Combine(
            DATA_FOLDER_NAME,
            DESIGN_FOLDER_NAME,
            COMMON_UNDER_DESIGN_FOLDER_NAME,
            PROFILE_FOLDER_NAME);

        // ClassFolderPath
        public static readonly string CLASS_FOLDER_PATH = PathExtension.Combine(
            DATA_FOLDER_NAME,
            DESIGN_FOLDER_NAME,
            CLASS_FOLDER_NAME);

        // ClassModulesFolderPath
        public static readonly string CLASS_MODULES_FOLDER_PATH =
            PathExtension.Combine(CLASS_FOLDER_PATH, CLASS_MODULES_FOLDER_NAME);

        // ClassNodesFolderPath
        public static readonly string CLASS_NODES_FOLDER_PATH =
            PathExtension.Combine(CLASS_FOLDER_PATH, CLASS_NODES_FOLDER_NAME);

        // ClassGroupModulesFolderPath
        public static readonly string CLASS_GROUP_MODULES_FOLDER_PATH =
            PathExtension.Combine(CLASS_FOLDER_PATH, CLASS_GROUP_MODULES_FOLDER_NAME);

        // ApplicationFolderPath
        public static readonly string APPLICATION_FOLDER_PATH = PathExtension.Combine(
            DATA_FOLDER_NAME,
            DESIGN_FOLDER_NAME,
            APPLICATION_FOLDER_NAME);

        // NodesFolderPath
        public static readonly string NODES_FOLDER_PATH =
            PathExtension.Combine(APPLICATION_FOLDER_PATH, NODES_FOLDER_NAME);

        // ModulesFolderPath
        public static readonly string MODULES_FOLDER_PATH =
            PathExtension.Combine(APPLICATION_FOLDER_PATH, MODULES_FOLDER_NAME);

        // AppGroupModulesFolderPath
        public static readonly string APP_GROUP_MODULES_FOLDER_PATH =
            PathExtension.Combine(APPLICATION_FOLDER_PATH, APP_GROUP_MODULES_FOLDER_NAME);

        // SystemFolderPath
        public static readonly string SYSTEM_FOLDER_PATH = PathExtension.Combine(
            DATA_FOLDER_NAME,
            DESIGN_FOLDER_NAME,
            SYSTEM_FOLDER_NAME);

        // SystemCIListFolderPath
        public static readonly string CILIST_FOLDER_PATH = PathExtension.Combine(
            DATA_FOLDER_NAME,
            DESIGN_FOLDER_NAME,
            SYSTEM_FOLDER_NAME,
            SYSTEM_CILIST_FOLDER_NAME);

        // SystemCIListSystemFolderPath
        public static readonly string CILIST_SYSTEM_FOLDER_PATH = PathExtension.Combine(
            DATA_FOLDER_NAME,
            DESIGN_FOLDER_NAME,
            SYSTEM_FOLDER_NAME,
            SYSTEM_CILIST_FOLDER_NAME,
            SYSTEM_SYSTEM_UNDER_CILIST_FOLDER_NAME);

        // SystemCIListFieldFolderPath
        public static readonly string CILIST_FIELD_FOLDER_PATH = PathExtension.Combine(
            DATA_FOLDER_NAME,
            DESIGN_FOLDER_NAME,
            SYSTEM_FOLDER_NAME,
            SYSTEM_CILIST_FOLDER_NAME,
            SYSTEM_FIELD_UNDER_CILIST_FOLDER_NAME);

        // SystemCIListAttachmentFolderPath
        public static readonly string CILIST_ATTACHMENT_FOLDER_PATH = PathExtension.Combine(
            DATA_FOLDER_NAME,
            DESIGN_FOLDER_NAME,
            SYSTEM_FOLDER_NAME,
            SYSTEM_CILIST_FOLDER_NAME,
            SYSTEM_ATTACHMENT_UNDER_CILIST_FOLDER_NAME);

        // SystemIOListFolderPath
        public static readonly string IOLIST_FOLDER_PATH = PathExtension.Combine(
            DATA_FOLDER_NAME,
            DESIGN_FOLDER_NAME,
            SYSTEM_FOLDER_NAME,
            SYSTEM_IOLIST_FOLDER_NAME);

        // SystemIOListIOFolderPath
        public static readonly string IOLIST_IO_FOLDER_PATH = PathExtension.Combine(
            DATA_FOLDER_NAME,
            DESIGN_FOLDER_NAME,
            SYSTEM_FOLDER_NAME,
            SYSTEM_IOLIST_FOLDER_NAME,
            SYSTEM_IO_UNDER_IOLIST_FOLDER_NAME);

        // SystemIOListCommDataFolderPath
        public static readonly string IOLIST_COMMDATA_FOLDER_PATH = PathExtension.Combine(
            DATA_FOLDER_NAME,
            DESIGN_FOLDER_NAME,
            SYSTEM_FOLDER_NAME,
            SYSTEM_IOLIST_FOLDER_NAME,
            SYSTEM_COMMDATA_UNDER_IOLIST_FOLDER_NAME);

        // SystemIOListSafetyFolderPath
        public static readonly string IOLIST_SAFETY_IO_FOLDER_PATH = PathExtension.Combine(
            DATA_FOLDER_NAME,
            DESIGN_FOLDER_NAME,
            SYSTEM_FOLDER_NAME,
            SYSTEM_IOLIST_FOLDER_NAME,
            SYSTEM_SAFETYIO_UNDER_IOLIST_FOLDER_NAME);

        // SystemIOListSafetyCommDataFolderPath
        public static readonly string IOLIST_SAFETY_COMMDATA_FOLDER_PATH = PathExtension.Combine(
            DATA_FOLDER_NAME,
            DESIGN_FOLDER_NAME,
            SYSTEM_FOLDER_NAME,
            SYSTEM_IOLIST_FOLDER_NAME,
            SYSTEM_SAFETY_COMMDATA_UNDER_IOLIST_FOLDER_NAME);

        // SystemIOProfileFolderPath
        public static readonly string IOPROFILE_FOLDER_PATH = PathExtension.Combine(
            DATA_FOLDER_NAME,
            DESIGN_FOLDER_NAME,
            SYSTEM_FOLDER_NAME,
            IOPROFILE_FOLDER_NAME);

        // SystemVPFolderPath
        public static readonly string SYSTEM_VP_FOLDER_PATH = PathExtension.Combine(
            DATA_FOLDER_NAME,
            DESIGN_FOLDER_NAME,
            SYSTEM_FOLDER_NAME,
            SYSTEM_VP_FOLDER_NAME);

        // SystemRSFolderPath
        public static readonly string SYSTEM_RS_FOLDER_PATH = PathExtension.Combine(
            DATA_FOLDER_NAME,
            DESIGN_FOLDER_NAME,
            SYSTEM_FOLDER_NAME,
            SYSTEM_RS_FOLDER_NAME);

        // CommonSystemVPFolderPath
        public static readonly string COMMON_SYSTEM_VP_FOLDER_PATH = PathExtension.Combine(
            DATA_FOLDER_NAME,
            DESIGN_FOLDER_NAME,
            COMMON_UNDER_DESIGN_FOLDER_NAME,
            SYSTEM_UNDER_COMMON_FOLDER_NAME,
            VP_UNDER_SYSTEM_FOLDER_NAME);

        // System Folder Depth
        // Data\Design\System\VP\Source\Station\IOM
        public static class Depth
        {
            /// <summary>
            /// Each depth is a segment count from Data down, one more than the PathIndex of its
            /// deepest folder. The IOM folder sits at index 7, so a path ending there has 8
            /// segments; node N0 adds one (9), the IOModule folder another (10), a SEG folder
            /// another (11), and a file inside it gives 12. Folders and files can share a value,
            /// for example the IOModule property file and a SEG folder are both 11. These are
            /// const, so their values are compiled into callers, which must be rebuilt when one
            /// changes.
            /// </summary>
            public const int STN_IOM_FOLDER_DEPTHE = 8;

            // FCS Project Station level(IOM), Project Node level(N0)
            public const int STN_IOM_NODE_FOLDER_DEPTHE = 9;

            // FCS Project Station level(IOM), Project Node level(N0), Type of node level(IOModule), Property file
            public const int STN_IOM_NODE_PROPERTY_FILE_DEPTH = 10;

            // For Folder
            // Project Station level(IOM), Project Node level(N0), Type of node level(IOModule)
            public const int STN_IO_MODULE_FOLDER_DEPTH = 10;
            // For File
            // Project Station level(IOM), Project Node level(N0), Type of node level(IOModule), Property file
            public const int STN_IO_MODULE_IOM_PROPERTY_FILE_DEPTH = 11;
            // Project Station level(IOM), Project Node level(N0), Type of node level(IOModule), IOList file
            public const int STN_IO_MODULE_IOLIST_FILE_DEPTH = 11;

            // For Folder
            // Project Station level(IOM), Project Node level(N0), Type of node level(IOModule), SEG0x(each segment)
            public const int STN_IO_MODULE_SEG_FOLDER_DEPTH = 11;
            // For File
            // Project Station level(IOM), Project Node level(N0), Type of node level(IOModule), SEG0x(each segment), SegmentDefinition file
            public const int STN_IO_MODULE_SEG_DEF_FILE_DEPTH = 12;
            // Project Station level(IOM), Project Node level(N0), Type of node level(IOModule), SEG0x(each segment), SegmentPort file
            public const int STN_IO_MODULE_SEG_PORT_FILE_DEPTH = 12;

            // RS Project Station level(FCS0101)
            public const int SYSTEM_RS_PROJECT_STATION_FOLDER_DEPTH = 7;

            // VP Project Station level(FCS0101)
            public const int SYSTEM_VP_PROJECT_STATION_FOLDER_DEPTH = 7;

            // for FCS seq library types folder depth
            public const int FCS_SEQ_LIB_TYPE_FOLDER_DEPTH = 9;

            // for COM seq library types folder depth
            public const int COM_SEQ_LIB_TYPE_FOLDER_DEPTH = 5;

            // for IO Profile Port folder depth
            public const int IO_PROFILE_FOLDER_DEPTH = 5;
        }

        // System Folder Path Index
        // Data\Design\System\VP\Source\Station\IOM\N0
        public static class PathIndex
        {
            /// <summary>
            /// Zero-based segment positions: Data is 0, Design 1, System 2, then the project type
            /// folder (VP or RS) at 3 and the project id at 4. No constant names index 5.
            /// </summary>
            public const int SYSTEM_PROJECT_TYPE_FOLDER_INDEX = 3;
            public const int SYSTEM_PROJECT_ID_FOLDER_INDEX = 4;
            /// <summary>
            /// The RS and VP sides use identical indices from the station down. The Source station
            /// and the Project station both sit at 6.
            /// </summary>
            public const int SYSTEM_RS_SOURCE_STATION_FOLDER_INDEX = 6;
            public const int SYSTEM_RS_SOURCE_STN_IOM_FOLDER_INDEX = 7;
            public const int SYSTEM_RS_SOURCE_STN_IOM_NODE_FOLDER_INDEX = 8;
            /// <summary>
            /// IOModule level at index 9. Depth.STN_IO_MODULE_FOLDER_DEPTH is 10, one more.
            /// </summary>
            public const int SYSTEM_RS_SOURCE_STN_IO_MODULE_FOLDER_INDEX = 9;
            public const int SYSTEM_RS_PROJECT_STATION_FOLDER_INDEX = 6;
            public const int SYSTEM_VP_SOURCE_STATION_FOLDER_INDEX = 6;
            public const int SYSTEM_VP_SOURCE_STN_IOM_FOLDER_INDEX = 7;
            public const int SYSTEM_VP_SOURCE_STN_IOM_NODE_FOLDER_INDEX = 8;
            public const int SYSTEM_VP_SOURCE_STN_IO_MODULE_FOLDER_INDEX = 9;
            /// <summary>
            /// Only the VP side defines a segment-folder index. 10 is
            /// Depth.STN_IO_MODULE_SEG_FOLDER_DEPTH of 11 minus one.
            /// </summary>
            public const int SYSTEM_VP_SOURCE_STN_IO_MODULE_SEG_FOLDER_INDEX = 10;
            public const int SYSTEM_VP_PROJECT_STATION_FOLDER_INDEX = 6;
        }
    }
}
