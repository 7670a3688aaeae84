using System.Collections.Generic;
using System.Globalization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System {
    /// <summary>
    /// The IO module name class.
    /// </summary>
    public class IOModuleName {

        #region Instance Attributes
        /// <summary>
        /// The SCS io module configuration type        
        /// </summary>
        public SCSIOModuleConfigurationType SCSIOModuleConfigurationType;
        /// <summary>
        /// The FCS io module configuration type
        /// </summary>
        public FCSIOModuleConfigurationType FCSIOModuleConfigurationType;
        /// <summary>
        /// The system project type
        /// </summary>
        public SystemProjectType SystemProjectType;
        /// <summary>
        /// The is field device
        /// </summary>
        public bool IsFieldDevice;
        #endregion

        #region Private Attributes

        /// <summary>
        /// Only these four folder names are accepted; the folder decides the project type, and that
        /// type decides which configuration table below applies.
        /// </summary>
        private static readonly IDictionary<string, SystemProjectType> iomFolderName2ProjectType = new Dictionary<string, SystemProjectType>() {
            {FolderStructureDefinition.IOM_FOLDER_NAME, SystemProjectType.VP},
            {FolderStructureDefinition.IOM2_FOLDER_NAME, SystemProjectType.VP},
            {FolderStructureDefinition.FIO_FOLDER_NAME, SystemProjectType.RS},
            {FolderStructureDefinition.NIO_FOLDER_NAME, SystemProjectType.RS}
        };

        public static readonly string ALF111_IO_MODULE_TYPE = "ALF111";
        public static readonly string S2LP131_IO_MODULE_TYPE = "S2LP131";
        public static readonly string A2LP131_IO_MODULE_TYPE = "A2LP131";

        /// <summary>
        /// Keys are matched as suffixes of the module name, ignoring case, and apply only to RS
        /// projects.
        /// </summary>
        private static readonly IDictionary<string, SCSIOModuleConfigurationType> scsIomName2ConfigurationType = new Dictionary<string, SCSIOModuleConfigurationType>() {
            {S2LP131_IO_MODULE_TYPE, SCSIOModuleConfigurationType.Profinet}
        };

        /// <summary>
        /// Same suffix matching, applied only to VP projects.
        /// </summary>
        private static readonly IDictionary<string, FCSIOModuleConfigurationType> fcsIoName2ConfigurationType = new Dictionary<string, FCSIOModuleConfigurationType>() {
            {A2LP131_IO_MODULE_TYPE, FCSIOModuleConfigurationType.Profinet}
        };
        #endregion

        /// <summary>
        /// The IOM name or IOM2 name property
        /// </summary>
        /// <value>
        /// The io m.
        /// </value>
        public string IOM {
            get; private set;
        }
        /// <summary>
        /// The IOM node name property
        /// </summary>
        /// <value>
        /// The io m node.
        /// </value>
        public string IOMNode {
            get; private set;
        }
        /// <summary>
        /// The IO module property
        /// </summary>
        /// <value>
        /// The io module.
        /// </value>
        public string IOModule {
            get; private set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IOModuleName"/> class.
        /// </summary>
        /// <param name="iomName">IOM name</param>
        /// <param name="iomNodeName">IOM node name</param>
        /// <param name="ioModuleName">IO module name</param>
        public IOModuleName(string iomName, string iomNodeName, string ioModuleName) {
            ArgumentChecker.CheckNullOrEmpty(iomName, "iomName");
            ArgumentChecker.CheckNullOrEmpty(iomNodeName, "iomNodeName");
            ArgumentChecker.CheckNullOrEmpty(ioModuleName, "ioModuleName");

            // Unknown folder names are rejected here, so SystemProjectType is always one of the
            // mapped values afterwards.
            if (!iomFolderName2ProjectType.ContainsKey(iomName)) {
                throw new global::System.ArgumentException(string.Format(CultureInfo.InvariantCulture, "Invalid IOM Folder Name. {0}", iomName));
            }

            IOM = iomName;
            IOMNode = iomNodeName;
            IOModule = ioModuleName;
            // Must be set before the two Create calls below, because both branch on it.
            SystemProjectType = iomFolderName2ProjectType[iomName];

            SCSIOModuleConfigurationType = CreateSCSIOModuleConfigurationType();
            FCSIOModuleConfigurationType = CreateFCSIOModuleConfigurationType();
            // Checked regardless of project type, so a module name ending in ALF111 is a field
            // device in either kind of project.
            IsFieldDevice = IOModule.EndsWith(ALF111_IO_MODULE_TYPE, global::System.StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>
        ///   <c>true</c> if the specified object is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj) {
            IOModuleName that = obj as IOModuleName;
            return this.Equals(that);
        }

        /// <summary>
        /// Determines whether the specified other is equal to the current object.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns>
        ///   <c>true</c> if the specified object is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(IOModuleName other) {
            if (other == null) {
                return false;
            }

            // Comparison is ordinal and case-sensitive, unlike the case-insensitive suffix checks
            // above.
            if (!IOM.Equals(other.IOM)) {
                return false;
            }

            if (!IOMNode.Equals(other.IOMNode)) {
                return false;
            }

            if (!IOModule.Equals(other.IOModule)) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
        /// </returns>
        public override int GetHashCode() {
            // Hashes on the same three parts that Equals compares.
            return new global::System.Tuple<string, string, string>(IOM, IOMNode, IOModule).GetHashCode();
        }

        private SCSIOModuleConfigurationType CreateSCSIOModuleConfigurationType() {
            // Only RS projects get an SCS configuration; every other type yields None.
            if (SystemProjectType != Enums.SystemProjectType.RS) {
                return SCSIOModuleConfigurationType.None;
            }

            // The first matching suffix wins, so overlapping keys would depend on dictionary
            // order.
            foreach (KeyValuePair<string, SCSIOModuleConfigurationType> item in scsIomName2ConfigurationType) {
                if (IOModule.EndsWith(item.Key, global::System.StringComparison.InvariantCultureIgnoreCase)) {
                    return item.Value;
                }
            }
            // An RS module with no matching suffix counts as Normal, not None.
            return SCSIOModuleConfigurationType.Normal;
        }

        private FCSIOModuleConfigurationType CreateFCSIOModuleConfigurationType() {
            // Only VP projects get an FCS configuration; otherwise None.
            if (SystemProjectType != Enums.SystemProjectType.VP) {
                return FCSIOModuleConfigurationType.None;
            }

            foreach (KeyValuePair<string, FCSIOModuleConfigurationType> item in fcsIoName2ConfigurationType) {
                if (IOModule.EndsWith(item.Key, global::System.StringComparison.InvariantCultureIgnoreCase)) {
                    return item.Value;
                }
            }
            // A VP module with no matching suffix counts as Normal.
            return FCSIOModuleConfigurationType.Normal;
        }
    }
}
