/*
 * Acts as a thin client over an IMasteredService, forwarding each mastered-data query together
 * with the ProjectId of the project definition supplied at construction. Every query method
 * follows the same sequence: a null argument raises ArgumentNullException, then a key that is too
 * long for its kind gets an empty result without contacting the service, and otherwise the service
 * is called with an out parameter. Any exception from that call is passed to
 * ExceptionHandler.HandleWCFException, and the returned ServiceResult is checked with
 * ThrowExceptionIfError before the out value is returned. The length limits come from the private
 * constants and the per-key-type table in the helper region.
 */
using System;
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.ControlLogic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.Graphic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.LogicalPhysical;
using Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered {
    internal class MasteredServiceAccessor : IMasteredServiceAccessor {
        /// <summary>
        /// Only the internal constructor assigns this; every query method calls through it.
        /// </summary>
        private IMasteredService _masteredService;
        private ServiceSessionConfiguration _sessionConfig;
        /// <summary>
        /// Every service call reads ProjectId from this definition, so all queries from one
        /// accessor are scoped to the same project.
        /// </summary>
        private IProjectDefinition _projectDefinition;

        /// <summary>
        /// The max tag element length.
        /// </summary>
        private const int MaxTagElementNameLength = 32;

        /// <summary>
        /// The max multi project identifier length.
        /// </summary>
        private const int MaxMultiProjectIdLength = 2;

        /// <summary>
        /// The max length of a data item name.
        /// </summary>
        private const int MaxDataItemNameLength = 18;

        /// <summary>
        /// The max system project identifier name.
        /// </summary>
        private const int MaxSystemProjectIdLength = 64;

        /// <summary>
        /// The max name of a station.
        /// </summary>
        private const int MaxStationNameLength = 8;

        /// <summary>
        /// The max name of a graphic sheet.
        /// </summary>
        private const int MaxGraphicSheetNameLength = 32;

        /// <summary>
        /// The max name of an graphic object.
        /// </summary>
        private const int MaxGraphicObjectNameLength = 300;

        /// <summary>
        /// The max name of an trend acquisition.
        /// </summary>
        private const int MaxTrendAcquisitionNameLength = 16;

        /// <summary>
        /// The max identifier if an application module.
        /// </summary>
        private const int MaxApplicationModuleIdLength = 64;


        /// <summary>
        /// Because the Obsolete attribute is marked as an error, any code that calls this
        /// constructor fails to compile; it would also leave the service field unassigned.
        /// </summary>
        [Obsolete("Server team deletes this on May 30. Please use SessionManager.", true)]
        public MasteredServiceAccessor(ServiceSessionConfiguration sessionConfig, IProjectDefinition projectDefinition) {
            _sessionConfig = sessionConfig;
            _projectDefinition = projectDefinition;
        }

        /// <summary>
        /// Stores the three collaborators exactly as given, without null checks; the accessor only
        /// works once a real service has been injected here.
        /// </summary>
        internal MasteredServiceAccessor(IMasteredService masteredService, ServiceSessionConfiguration sessionConfig, IProjectDefinition projectDefinition) {
            _masteredService = masteredService;
            _sessionConfig = sessionConfig;
            _projectDefinition = projectDefinition;
        }

        /// <summary>
        /// Short-circuits when IsValidTagName rejects the key name, returning an empty
        /// ControlLogicDependency instead of null, so callers get an object even when no query was
        /// sent.
        /// </summary>
        public IControlLogicDependency GetControlLogicDependency(ControlLogicDependencyQuery analysisKey) {
            if (analysisKey == null) {
                throw new ArgumentNullException("analysisKey");
            }
            if (!IsValidTagName(analysisKey.KeyName)) {
                return new ControlLogicDependency();
            }
            // Both start as null; the service fills the dependency through the out parameter and
            // reports success or failure through the result.
            IControlLogicDependency dependency = null;
            ServiceResult result = null;
            try {
                result = _masteredService.GetControlLogicDependency(_projectDefinition.ProjectId, analysisKey, out dependency);
            } catch (Exception ex) {
                // The exception is not rethrown here; handling is left entirely to
                // ExceptionHandler.HandleWCFException.
                ExceptionHandler.HandleWCFException(ex);
            }
            // This check runs only after the try block, so errors reported by the service in its
            // result are raised separately from transport exceptions.
            result.ThrowExceptionIfError();
            return dependency;
        }

        public IList<DataItemName> GetSTBlockDependency(ControlLogicDependencyQuery analysisKey) {
            if (analysisKey == null) {
                throw new ArgumentNullException("analysisKey");
            }
            // Two limits apply here: the key must pass the tag-name check, and the data item name
            // may be at most 18 characters. For example, a 19-character data item name returns an
            // empty list with no service call.
            if (!IsValidTagName(analysisKey.KeyName) || analysisKey.DataItemName.Name.Length > MaxDataItemNameLength) {
                return new List<DataItemName>();
            }
            IList<DataItemName> dataItemNames = null;
            ServiceResult result = null;
            try {
                result = _masteredService.GetSTBlockDependency(_projectDefinition.ProjectId, analysisKey, out dataItemNames);
            } catch (Exception ex) {
                ExceptionHandler.HandleWCFException(ex);
            }
            result.ThrowExceptionIfError();
            return dataItemNames;
        }

        public ILogicalPhysicalRelationCollection GetLogicalPhysicalRelation(LogicalPhysicalRelationQuery analysisKey) {
            if (analysisKey == null) {
                throw new ArgumentNullException("analysisKey");
            }

            // The limit depends on the key type and is looked up in MaxLogicalPhysicalKeyLength.
            // For example, with KeyType StationName the limit is 8, so a 9-character key returns
            // an empty collection, while a PIDTagName key may be up to 128 characters.
            if (analysisKey.KeyName.Length > MaxLogicalPhysicalKeyLength[analysisKey.KeyType]) {
                // A fresh collection has an empty but non-null Relations list, so callers can
                // iterate over the result without a null check.
                return new LogicalPhysicalRelationCollection();
            }
            ILogicalPhysicalRelationCollection relation = null;
            ServiceResult result = null;
            try {
                result = _masteredService.GetLogicalPhysicalRelation(_projectDefinition.ProjectId, analysisKey, out relation);
            } catch (Exception ex) {
                ExceptionHandler.HandleWCFException(ex);
            }
            result.ThrowExceptionIfError();
            return relation;
        }

        /// <summary>
        /// Only null is rejected here; the system project id goes to the service unchanged, with no
        /// length limit.
        /// </summary>
        public IList<IOperationStation> GetOperationStations(SystemProjectId systemProjectId) {
            if (systemProjectId == null) {
                throw new ArgumentNullException("systemProjectId");
            }
            IList<IOperationStation> stations = null;
            ServiceResult result = null;
            try {
                result = _masteredService.GetOperationStations(_projectDefinition.ProjectId, systemProjectId, out stations);
            } catch (Exception ex) {
                ExceptionHandler.HandleWCFException(ex);
            }
            result.ThrowExceptionIfError();
            return stations;
        }

        /// <summary>
        /// The single IOperationStation returned holds whatever the service supplies for this
        /// station; there is no length check because the key is an id object.
        /// </summary>
        public IOperationStation GetGraphicSheetsAndTrendAcquisitions(StationId stationId) {
            if (stationId == null) {
                throw new ArgumentNullException("stationId");
            }
            IOperationStation graphicSheetList = null;
            ServiceResult result = null;
            try {
                result = _masteredService.GetGraphicSheetsAndTrendAcquisitions(_projectDefinition.ProjectId, stationId, out graphicSheetList);
            } catch (Exception ex) {
                ExceptionHandler.HandleWCFException(ex);
            }
            result.ThrowExceptionIfError();
            return graphicSheetList;
        }

        /// <summary>
        /// Returns the objects of one graphic sheet as built by the service; GraphicObject's
        /// shorter constructors give empty relation and child lists.
        /// </summary>
        public IList<IGraphicObject> GetGraphicObjects(GraphicSheetId sheetId) {
            if (sheetId == null) {
                throw new ArgumentNullException("sheetId");
            }
            IList<IGraphicObject> graphicObjectList = null;
            ServiceResult result = null;
            try {
                result = _masteredService.GetGraphicObjects(_projectDefinition.ProjectId, sheetId, out graphicObjectList);
            } catch (Exception ex) {
                ExceptionHandler.HandleWCFException(ex);
            }
            result.ThrowExceptionIfError();
            return graphicObjectList;
        }

        /// <summary>
        /// Fetches the children of one graphic object by id, so a caller can walk a hierarchy level
        /// by level with repeated calls.
        /// </summary>
        public IList<IGraphicObject> GetChildObjects(GraphicObjectId objectId) {
            if (objectId == null) {
                throw new ArgumentNullException("objectId");
            }
            IList<IGraphicObject> graphicObjectList = null;
            ServiceResult result = null;
            try {
                result = _masteredService.GetChildObjects(_projectDefinition.ProjectId, objectId, out graphicObjectList);
            } catch (Exception ex) {
                ExceptionHandler.HandleWCFException(ex);
            }
            result.ThrowExceptionIfError();
            return graphicObjectList;
        }

        /// <summary>
        /// As with the other id-based lookups, only a null id is rejected before the service call.
        /// </summary>
        public IList<ITrendDisplay> GetTrendDisplays(TrendAcquisitionId acquisitionId) {
            if (acquisitionId == null) {
                throw new ArgumentNullException("acquisitionId");
            }
            IList<ITrendDisplay> trendDisplayList = null;
            ServiceResult result = null;
            try {
                result = _masteredService.GetTrendDisplays(_projectDefinition.ProjectId, acquisitionId, out trendDisplayList);
            } catch (Exception ex) {
                ExceptionHandler.HandleWCFException(ex);
            }
            result.ThrowExceptionIfError();
            return trendDisplayList;
        }

        public IList<ISystemProject> GetOperationStationsWithTree(StationName stationName) {
            if (stationName == null) {
                throw new ArgumentNullException("stationName");
            }
            // Station names longer than 8 characters cannot match, so a 9-character name returns
            // an empty list without a service call.
            if (stationName.Name.Length > MaxStationNameLength) {
                return new List<ISystemProject>();
            }
            IList<ISystemProject> operationStationWithTreeList = null;
            ServiceResult result = null;
            try {
                result = _masteredService.GetOperationStationsWithTree(_projectDefinition.ProjectId, stationName, out operationStationWithTreeList);
            } catch (Exception ex) {
                ExceptionHandler.HandleWCFException(ex);
            }
            result.ThrowExceptionIfError();
            return operationStationWithTreeList;
        }

        public IList<ISystemProject> GetGraphicSheetsWithTree(GraphicSheetName sheetName) {
            if (sheetName == null) {
                throw new ArgumentNullException("sheetName");
            }
            // The sheet name limit is 32 characters; a longer name yields an empty list.
            if (sheetName.Name.Length > MaxGraphicSheetNameLength) {
                return new List<ISystemProject>();
            }
            IList<ISystemProject> graphicSheetWithTreeList = null;
            ServiceResult result = null;
            try {
                result = _masteredService.GetGraphicSheetsWithTree(_projectDefinition.ProjectId, sheetName, out graphicSheetWithTreeList);
            } catch (Exception ex) {
                ExceptionHandler.HandleWCFException(ex);
            }
            result.ThrowExceptionIfError();
            return graphicSheetWithTreeList;
        }

        public IList<ISystemProject> GetGraphicObjectsWithTree(GraphicObjectName objectName) {
            if (objectName == null) {
                throw new ArgumentNullException("objectName");
            }
            // Graphic object names are allowed up to 300 characters, far more than the other name
            // limits in this class.
            if (objectName.Name.Length > MaxGraphicObjectNameLength) {
                return new List<ISystemProject>();
            }
            IList<ISystemProject> graphicObjectWithTreeList = null;
            ServiceResult result = null;
            try {
                result = _masteredService.GetGraphicObjectsWithTree(_projectDefinition.ProjectId, objectName, out graphicObjectWithTreeList);
            } catch (Exception ex) {
                ExceptionHandler.HandleWCFException(ex);
            }
            result.ThrowExceptionIfError();
            return graphicObjectWithTreeList;
        }

        /// <summary>
        /// Returns the relation items of one graphic object; only a null id is rejected before the
        /// call.
        /// </summary>
        public IList<IGraphicRelationItem> GetGraphicRelations(GraphicObjectId objectId) {
            if (objectId == null) {
                throw new ArgumentNullException("objectId");
            }
            IList<IGraphicRelationItem> graphicRelationList = null;
            ServiceResult result = null;
            try {
                result = _masteredService.GetGraphicRelations(_projectDefinition.ProjectId, objectId, out graphicRelationList);
            } catch (Exception ex) {
                ExceptionHandler.HandleWCFException(ex);
            }
            result.ThrowExceptionIfError();
            return graphicRelationList;
        }

        public IList<ISystemProject> GetTrendAcquisitionsWithTree(TrendAcquisitionName acquisitionName) {
            if (acquisitionName == null) {
                throw new ArgumentNullException("acquisitionName");
            }
            // Acquisition names over 16 characters return an empty list immediately.
            if (acquisitionName.Name.Length > MaxTrendAcquisitionNameLength) {
                return new List<ISystemProject>();
            }
            IList<ISystemProject> trendAcquisitionWithTreeList = null;
            ServiceResult result = null;
            try {
                result = _masteredService.GetTrendAcquisitionsWithTree(_projectDefinition.ProjectId, acquisitionName, out trendAcquisitionWithTreeList);
            } catch (Exception ex) {
                ExceptionHandler.HandleWCFException(ex);
            }
            result.ThrowExceptionIfError();
            return trendAcquisitionWithTreeList;
        }

        /// <summary>
        /// The TrendDisplayName is passed whole, with its Name, BlockName and GroupNumber, and is
        /// not length-checked here.
        /// </summary>
        public IList<ISystemProject> GetTrendDisplaysWithTree(TrendDisplayName displayName) {
            if (displayName == null) {
                throw new ArgumentNullException("displayName");
            }
            IList<ISystemProject> trendDisplayName = null;
            ServiceResult result = null;
            try {
                result = _masteredService.GetTrendDisplaysWithTree(_projectDefinition.ProjectId, displayName, out trendDisplayName);
            } catch (Exception ex) {
                ExceptionHandler.HandleWCFException(ex);
            }
            result.ThrowExceptionIfError();
            return trendDisplayName;
        }

        public IList<ISystemProject> GetRelationBetweenGraphicAndControlLogicWithTree(GraphicRelationQuery analysisKey) {
            if (analysisKey == null) {
                throw new ArgumentNullException("analysisKey");
            }
            // Uses the same tag-name rule as the control logic queries, so a key with an over-long
            // name or multi-project part returns an empty list.
            if (!IsValidTagName(analysisKey.KeyName)) {
                return new List<ISystemProject>();
            }
            IList<ISystemProject> graphicRelationWithTreeList = null;
            ServiceResult result = null;
            try {
                result = _masteredService.GetRelationBetweenGraphicAndControlLogicWithTree(_projectDefinition.ProjectId, analysisKey, out graphicRelationWithTreeList);
            } catch (Exception ex) {
                ExceptionHandler.HandleWCFException(ex);
            }
            result.ThrowExceptionIfError();
            return graphicRelationWithTreeList;
        }

        public IDictionary<PropertyItem, string> GetProperty(PropertyQuery analysisKey) {
            if (analysisKey == null) {
                throw new ArgumentNullException("analysisKey");
            }
            // Because && binds tighter than ||, this reads as three separate cases: a
            // SystemProject query with a key over 64 characters, a TagElement query whose key
            // fails IsValidTagName, or a Station query whose station name exceeds 8 characters.
            // Any other property type always reaches the service. For example, a Station query
            // with a 9-character station name returns an empty dictionary.
            if (analysisKey.PropertyType == PropertyType.SystemProject &&
                analysisKey.KeyName.Length > MaxSystemProjectIdLength ||
                (analysisKey.PropertyType == PropertyType.TagElement && !IsValidTagName(analysisKey.KeyName) ||
                analysisKey.PropertyType == PropertyType.Station && analysisKey.StationName.Name.Length > MaxStationNameLength)) {
                // Returns an empty dictionary rather than null, so callers can test Count.
                return new Dictionary<PropertyItem, string>();
            }
            IDictionary<PropertyItem, string> properties = null;
            ServiceResult result = null;
            try {
                result = _masteredService.GetProperty(_projectDefinition.ProjectId, analysisKey, out properties);
            } catch (Exception ex) {
                ExceptionHandler.HandleWCFException(ex);
            }
            result.ThrowExceptionIfError();
            return properties;
        }

        public IList<IAnalysisCandidate> GetAnalysisCandidate(AnalysisCandidateQuery analysisKey) {
            if (analysisKey == null) {
                throw new ArgumentNullException("analysisKey");
            }
            // Candidate lookups use the tag-name rule as well; an invalid key returns an empty
            // list.
            if (!IsValidTagName(analysisKey.KeyName)) {
                return new List<IAnalysisCandidate>();
            }
            IList<IAnalysisCandidate> candidateResults = null;
            ServiceResult result = null;
            try {
                result = _masteredService.GetAnalysisCandidate(_projectDefinition.ProjectId, analysisKey, out candidateResults);
            } catch (Exception ex) {
                ExceptionHandler.HandleWCFException(ex);
            }
            result.ThrowExceptionIfError();
            return candidateResults;
        }

        /// <summary>
        /// Only null is rejected; the module id is sent to the service as given.
        /// </summary>
        public IBindingStation GetModuleBindingStation(ApplicationModuleId applicationModuleId) {
            if (applicationModuleId == null) {
                throw new ArgumentNullException("applicationModuleId");
            }

            IBindingStation station = null;
            ServiceResult result = null;
            try {
                result = _masteredService.GetModuleBindingStation(_projectDefinition.ProjectId, applicationModuleId, out station);
            } catch (Exception ex) {
                ExceptionHandler.HandleWCFException(ex);
            }
            result.ThrowExceptionIfError();
            return station;
        }

        /// <summary>
        /// Takes no argument; the change-set id is resolved for the current project alone.
        /// </summary>
        public ChangeSetId GetMasteredChangeSetId() {
            ChangeSetId changeSetId = null;
            ServiceResult result = null;
            try {
                result = _masteredService.GetMasteredChangeSetId(_projectDefinition.ProjectId, out changeSetId);
            } catch (Exception ex) {
                ExceptionHandler.HandleWCFException(ex);
            }
            result.ThrowExceptionIfError();
            return changeSetId;
        }

        public bool IsReferenceDataRecoveryRequired() {
            // Starts as false, and the returned value is whatever the service writes to the out
            // parameter.
            bool isRequired = false;
            ServiceResult result = null;
            try {
                result = _masteredService.IsReferenceDataRecoveryRequired(_projectDefinition.ProjectId, out isRequired);
            } catch (Exception ex) {
                ExceptionHandler.HandleWCFException(ex);
            }
            result.ThrowExceptionIfError();
            return isRequired;
        }


        #region Helper Method

        /// <summary>
        /// Maps each logical-physical key type to its maximum key length. StationName reuses
        /// MaxStationNameLength, so this limit matches the one in GetOperationStationsWithTree. The
        /// table is static and read-only after initialization, so all instances share it.
        /// </summary>
        static readonly IDictionary<LogicalPhysicalRelationKeyType, int> MaxLogicalPhysicalKeyLength = new Dictionary<LogicalPhysicalRelationKeyType, int>() {
            {LogicalPhysicalRelationKeyType.PIDTagName, 128 },
            {LogicalPhysicalRelationKeyType.ElementName, 32 },
            {LogicalPhysicalRelationKeyType.IOTagName, 32 },
            {LogicalPhysicalRelationKeyType.ModuleName, 128 },
            {LogicalPhysicalRelationKeyType.StationName, MaxStationNameLength },
            {LogicalPhysicalRelationKeyType.IOMName, 128 }
        };

        /// <summary>
        /// Check to see if the tagname support the desired query name.
        /// This method is only used in MasterService.
        /// </summary>
        /// <param name="keyName">The name of the tag in Tag_Name facet</param>
        /// <returns>True if tag is valid</returns>
        bool IsValidTagName(string keyName) {
            // Parses the key into a TagName and requires both parts to fit: a name of at most 32
            // characters and a multi-project id of at most 2. For example, a 33-character name
            // part fails even if the multi-project id is valid.
            TagName name = new TagName(keyName);
            return name.Name.Length <= MaxTagElementNameLength && name.MultiProjectId.Length <= MaxMultiProjectIdLength;
        }
        #endregion
    }
}
