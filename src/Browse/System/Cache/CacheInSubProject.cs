/*
 * Defines data-contract classes that hold cached browse information: an IO module entry with its
 * definition files, a station and a system project. Each class takes its values through
 * constructors, and most properties have private setters, so instances stay fixed after
 * construction unless a public setter is used. DataContract serialization fills the DataMember
 * properties directly when reading, without running these constructors.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    /// <summary>
    /// Both Name and IoName are fixed at construction, but IOMPropertyFile has a public setter, so
    /// it can later differ from IoName even though both start as the same file name.
    /// </summary>
    [DataContract]
    public class FCSIOModuleForFieldDeviceInfoCache : IFCSIOModuleForFieldDeviceInfoCache
    {
        [DataMember]
        public String IOMPropertyFile { get; set; }

        /// <summary>
        /// Holds at most one definition-file pair per folder type, because Dictionary keys are
        /// unique; it starts empty.
        /// </summary>
        [DataMember]
        public IDictionary<Urp_.Enums.IOModuleForFieldDeviceFolderType, IOModuleDefinitionFile> IOModuleDefFiles { get; private set; }

        [DataMember]
        public String Name { get; private set; }

        [DataMember]
        public String IoName { get; private set; }

        /// <summary>
        /// Maps each Rpr key to one string and starts empty; adding an existing key with Add
        /// throws, while the indexer replaces the value.
        /// </summary>
        [DataMember]
        public IDictionary<Rpr, string> GenerationStatuses { get; private set; }

        public FCSIOModuleForFieldDeviceInfoCache(String name, String iomPropertyFileName)
        {
            this.Name = name;
            // IoName and IOMPropertyFile both receive iomPropertyFileName; IoName keeps this
            // value, while IOMPropertyFile may be reassigned.
            this.IoName = iomPropertyFileName;
            this.IOMPropertyFile = iomPropertyFileName;
            // Both dictionaries are created here so callers can add entries at once without
            // checking for null.
            this.IOModuleDefFiles = new Dictionary<Urp_.Enums.IOModuleForFieldDeviceFolderType, IOModuleDefinitionFile>();
            this.GenerationStatuses = new Dictionary<Rpr, string>();
        }
    }

    [DataContract]
    public class IOModuleDefinitionFile
    {
        [DataMember]
        public string IOMDefinitionFile { get; set; }

        [DataMember]
        public string IODefinitionFile { get; set; }

        /// <summary>
        /// Starts both paths as empty strings rather than null.
        /// </summary>
        public IOModuleDefinitionFile()
        {
            this.IOMDefinitionFile = String.Empty;
            this.IODefinitionFile = String.Empty;
        }

        /// <summary>
        /// Stores both arguments as given, with no null or empty checks.
        /// </summary>
        public IOModuleDefinitionFile(string iomDef, string ioDef)
        {
            this.IOMDefinitionFile = iomDef;
            this.IODefinitionFile = ioDef;
        }
        
    }

    /// <summary>
    /// Every property has a private setter, so a station entry is fixed once built.
    /// </summary>
    [DataContract]
    public class StationInfoCache : IStationInfoCache
    {
        [DataMember]
        public StationName Name { get; private set; }
        [DataMember]
        public VPProjectStationCategory Category { get; private set; }
        [DataMember]
        public string StationType { get; private set; }
        [DataMember]
        public string StationTypeInVP { get; private set; }
        [DataMember]
        public string AliasName { get; private set; }
        [DataMember]
        public string Comment { get; private set; }
        [DataMember]
        public StationSupportedEditors SupportedEditor { get; private set; }
        [DataMember]
        public bool DefineSeqLibOnADSuite { get; private set; }

        public StationInfoCache(StationName name,
            VPProjectStationCategory category, 
            string stationType, 
            string stationTypeInVP,
            string aliasName, 
            string comment,
            StationSupportedEditors supportedEditor,
            bool defineSeqLibOnADSuite)
        {
            Name = name;
            Category = category;
            StationType = stationType;
            StationTypeInVP = stationTypeInVP;
            AliasName = aliasName;
            Comment = comment;
            SupportedEditor = supportedEditor;
            DefineSeqLibOnADSuite = defineSeqLibOnADSuite;
        }

        /// <summary>
        /// Keeps callers that omit the last argument working by passing false for
        /// DefineSeqLibOnADSuite.
        /// </summary>
        public StationInfoCache(StationName name,
            VPProjectStationCategory category,
            string stationType,
            string stationTypeInVP,
            string aliasName,
            string comment,
            StationSupportedEditors supportedEditor) : this(name,
            category,
            stationType,
            stationTypeInVP,
            aliasName,
            comment,
            supportedEditor,
            false)
        {

        }

    }

    [DataContract]
    public class SystemProjectInfoCache : ISystemProjectInfoCache
    {
        [DataMember]
        public SystemProjectId Id { get; private set; }

        [DataMember]
        public SystemProjectName Name { get; private set; }

        [DataMember]
        public String Comment { get; private set; }

        [DataMember]
        public string Version { get; set; }

        [DataMember]
        public DataModel.VPProject.Enums.ProjectAttributes Attribute { get; set; }

        [DataMember]
        public string LocationOfSystemProject { get; private set; }

        [DataMember]
        public int ExpandFIOForFFCSC { get; private set; }

        /// <summary>
        /// Each reference argument goes through ArgumentChecker.CheckNull before any property is
        /// set; attribute is an enum and is not checked. With this overload,
        /// LocationOfSystemProject stays null and ExpandFIOForFFCSC stays 0.
        /// </summary>
        public SystemProjectInfoCache(SystemProjectId id, SystemProjectName name, String comment, string version, DataModel.VPProject.Enums.ProjectAttributes attribute)
        {
            ArgumentChecker.CheckNull(id, "id");
            ArgumentChecker.CheckNull(name, "name");
            ArgumentChecker.CheckNull(comment, "comment");
            ArgumentChecker.CheckNull(version, "version");

            this.Id = id;
            this.Name = name;
            this.Comment = comment;
            this.Version = version;
            this.Attribute = attribute;
        }

        /// <summary>
        /// The chained constructor runs its checks and assignments first, then location is checked;
        /// expandFIOForFFCSC is stored with no range check.
        /// </summary>
        public SystemProjectInfoCache(SystemProjectId id, SystemProjectName name, String comment, string version, DataModel.VPProject.Enums.ProjectAttributes attribute, string location, int expandFIOForFFCSC) : this(id, name, comment, version, attribute)
        {
            ArgumentChecker.CheckNull(location, "location");
            this.LocationOfSystemProject = location;
            this.ExpandFIOForFFCSC = expandFIOForFFCSC;
        }
    }
}
