/*
 * Holds one hit from a system name search as a serializable data contract. Type tells which kind
 * of item matched, and the fields that don't apply to that kind are left null. The properties have
 * private setters, so values come only from the constructor or from deserialization. CreateResult
 * builds the sequence-library kind, filling just the project, station and library fields.
 */
using System;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    [DataContract]
    public class SystemNameSearchResult
    {
        /// <summary>
        /// DataMember on an auto-property with a private setter lets the data contract serializer
        /// restore the value while callers can only read it.
        /// </summary>
        [DataMember]
        public IOListId IOListId
        {
            get;
            private set;
        }

        [DataMember]
        public string IOListName
        {
            get;
            private set;
        }

        [DataMember]
        public CommDataListId CommDataListId
        {
            get;
            private set;
        }

        [DataMember]
        public string CommDataListName
        {
            get;
            private set;
        }

        [DataMember]
        public SafetyIOListId SafetyIOListId
        {
            get;
            private set;
        }

        [DataMember]
        public string SafetyIOListName
        {
            get;
            private set;
        }

        [DataMember]
        public SafetyCommDataListId SafetyCommDataListId
        {
            get;
            private set;
        }

        [DataMember]
        public string SafetyCommDataListName
        {
            get;
            private set;
        }

        [DataMember]
        public SystemProjectId SystemProjectId
        {
            get;
            private set;
        }

        [DataMember]
        public SystemProjectName SystemProjectName
        {
            get;
            private set;
        }

        [DataMember]
        public StationName StationName
        {
            get;
            private set;
        }

        [DataMember]
        public string IOMName
        {
            get;
            private set;
        }

        [DataMember]
        public string IOMNodeName
        {
            get;
            private set;
        }

        [DataMember]
        public string IOModuleName
        {
            get;
            private set;
        }

        [DataMember]
        public DrawingModuleName DrawingModuleName
        {
            get;
            private set;
        }

        [DataMember]
        public SegmentName SegmentName
        {
            get;
            private set;
        }

        [DataMember]
        public SequenceLibraryNameTypePair SequenceLibraryNameType
        {
            get;
            private set;
        }

        /// <summary>
        /// Tells a reader which of the id and name groups above are filled for this hit.
        /// </summary>
        [DataMember]
        public SystemNameSearchResultType Type
        {
            get;
            private set;
        }

        /// <summary>
        /// Takes every field by position, and several parameters share the string type, so swapped
        /// arguments still compile. safetyIOName and safetyCommDataName are stored in
        /// SafetyIOListName and SafetyCommDataListName.
        /// </summary>
        public SystemNameSearchResult(SystemNameSearchResultType resultType, IOListId ioListId, string ioListName, CommDataListId commDataListId, string commDataListName,
            SafetyIOListId safetyIOListId, string safetyIOName, SafetyCommDataListId safetyCommDataListId, string safetyCommDataName, SystemProjectId systemProjectId, SystemProjectName systemProjectName,
            StationName stationName, string iomName, string iomNodeName, string ioModuleName, DrawingModuleName drawingModuleName, SegmentName segmentName, SequenceLibraryNameTypePair sequenceLibraryNameType)
        {
            this.Type = resultType;
            this.IOListId = ioListId;
            this.IOListName = ioListName;
            this.CommDataListId = commDataListId;
            this.CommDataListName = commDataListName;
            this.SafetyIOListId = safetyIOListId;
            this.SafetyIOListName = safetyIOName;
            this.SafetyCommDataListId = safetyCommDataListId;
            this.SafetyCommDataListName = safetyCommDataName;
            this.SystemProjectId = systemProjectId;
            this.SystemProjectName = systemProjectName;
            this.StationName = stationName;
            this.IOMName = iomName;
            this.IOMNodeName = iomNodeName;
            this.IOModuleName = ioModuleName;
            this.DrawingModuleName = drawingModuleName;
            this.SegmentName = segmentName;
            this.SequenceLibraryNameType = sequenceLibraryNameType;
        }

        /// <summary>
        /// Builds a sequence-library hit. All four arguments are checked for null, and only project
        /// id, project name, station name and the library name/type pair are set.
        /// </summary>
        public static SystemNameSearchResult CreateResult(SystemProjectId systemProjectId, SystemProjectName systemProjectName,
            StationName stationName, SequenceLibraryNameTypePair sequenceLibraryNameType)
        {
            ArgumentChecker.CheckNull(systemProjectId, "systemProjectId");
            ArgumentChecker.CheckNull(systemProjectName, "systemProjectName");
            ArgumentChecker.CheckNull(stationName, "stationName");
            ArgumentChecker.CheckNull(sequenceLibraryNameType, "sequenceLibraryNameType");

            // The eight nulls before systemProjectId fill the four list id/name pairs. The five
            // nulls before sequenceLibraryNameType fill the IOM, IOM node, I/O module, drawing
            // module and segment fields.
            return new SystemNameSearchResult(
                 SystemNameSearchResultType.SequenceLibrary, null, null, null, null, null, null, null, null, systemProjectId, systemProjectName, stationName, null, null, null, null, null, sequenceLibraryNameType);
        }
    }
}
