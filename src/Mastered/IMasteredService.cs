namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
  using System.Collections.Generic;
  using System.ServiceModel;
  using Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.ControlLogic;
  using Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.Graphic;
  using Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.LogicalPhysical;
  using Welbetor.IA.daltaRix.ChronusENG.Services.WCF.KeepAlive;

  /// <summary>
  /// Mastered Service
  /// </summary>
  [ServiceContract]
  public interface IMasteredService : ISustainableChannel
  {
    /// <summary>
    /// Get control logic dependency
    /// </summary>
    /// <remarks>
    /// Throw an exception when the arguments are null or invalid.
    /// </remarks>
    /// <param name="projectId">project id</param>
    /// <param name="analysisKey">key for analysis</param>
    /// <param name="returnValue">control logic dependency</param>
    /// <returns>service result</returns>
    [ServiceKnownType(typeof(ControlLogicDependency))]
    [OperationContract]
    ServiceResult GetControlLogicDependency(ProjectId projectId, ControlLogicDependencyQuery analysisKey, out IControlLogicDependency returnValue);

    /// <summary>
    /// Get control logic dependency
    /// </summary>
    /// <remarks>
    /// Throw an exception when the arguments are null or invalid.
    /// </remarks>
    /// <param name="projectId">project id</param>
    /// <param name="analysisKey">key for analysis</param>
    /// <param name="returnValue">control logic dependency</param>
    /// <returns>service result</returns>
    [OperationContract]
    ServiceResult GetSTBlockDependency(ProjectId projectId, ControlLogicDependencyQuery analysisKey, out IList<DataItemName> returnValue);

    /// <summary>
    /// Get logical-physical relation
    /// </summary>
    /// <remarks>
    /// Throw an exception when the arguments are null or invalid.
    /// </remarks>
    /// <param name="projectId">project id</param>
    /// <param name="analysisKey">key for analysis</param>
    /// <param name="returnValue">logical-physical relation</param>
    /// <returns>service result</returns>
    [ServiceKnownType(typeof(LogicalPhysicalRelationCollection))]
    [OperationContract]
    ServiceResult GetLogicalPhysicalRelation(ProjectId projectId, LogicalPhysicalRelationQuery analysisKey, out ILogicalPhysicalRelationCollection returnValue);

    /// <summary>
    /// Get operation stations
    /// </summary>
    /// <remarks>
    /// Throw an exception when the arguments are null or invalid.
    /// </remarks>
    /// <param name="projectId">project id</param>
    /// <param name="systemProjectId">batch project id</param>
    /// <param name="returnValue">operation stations</param>
    /// <returns>service result</returns>
    [ServiceKnownType(typeof(OperationStation))]
    [OperationContract]
    ServiceResult GetOperationStations(ProjectId projectId, SystemProjectId systemProjectId, out IList<IOperationStation> returnValue);

    /// <summary>
    /// Get graphic sheets and trend acquisitions
    /// </summary>
    /// <remarks>
    /// Throw an exception when the arguments are null or invalid.
    /// </remarks>
    /// <param name="projectId">project id</param>
    /// <param name="stationId">station id</param>
    /// <param name="returnValue">operation station</param>
    /// <returns>service result</returns>
    [ServiceKnownType(typeof(OperationStation))]
    [OperationContract]
    ServiceResult GetGraphicSheetsAndTrendAcquisitions(ProjectId projectId, StationId stationId, out IOperationStation returnValue);

    /// <summary>
    /// Get graphic objects
    /// </summary>
    /// <remarks>
    /// Throw an exception when the arguments are null or invalid.
    /// </remarks>
    /// <param name="projectId">project id</param>
    /// <param name="sheetId">sheet id</param>
    /// <param name="returnValue">graphic objects</param>
    /// <returns>service result</returns>
    [ServiceKnownType(typeof(GraphicObject))]
    [OperationContract]
    ServiceResult GetGraphicObjects(ProjectId projectId, GraphicSheetId sheetId, out IList<IGraphicObject> returnValue);

    /// <summary>
    /// Get child objects
    /// </summary>
    /// <remarks>
    /// Throw an exception when the arguments are null or invalid.
    /// </remarks>
    /// <param name="projectId">project id</param>
    /// <param name="objectId">graphic object id</param>
    /// <param name="returnValue">graphic objects</param>
    /// <returns>service result</returns>
    [ServiceKnownType(typeof(GraphicObject))]
    [OperationContract]
    ServiceResult GetChildObjects(ProjectId projectId, GraphicObjectId objectId, out IList<IGraphicObject> returnValue);

    /// <summary>
    /// Get trend displays
    /// </summary>
    /// <remarks>
    /// Throw an exception when the arguments are null or invalid.
    /// </remarks>
    /// <param name="projectId">project id</param>
    /// <param name="acquisitionId">acquisition id</param>
    /// <param name="returnValue">trend displays</param>
    /// <returns>service result</returns>
    [ServiceKnownType(typeof(TrendDisplay))]
    [OperationContract]
    ServiceResult GetTrendDisplays(ProjectId projectId, TrendAcquisitionId acquisitionId, out IList<ITrendDisplay> returnValue);

    /// <summary>
    /// Get operation stations with tree structure
    /// </summary>
    /// <remarks>
    /// Throw an exception when the arguments are null or invalid.
    /// </remarks>
    /// <param name="projectId">project id</param>
    /// <param name="stationName">station name</param>
    /// <param name="returnValue">operation stations</param>
    /// <returns>service result</returns>
    [ServiceKnownType(typeof(SystemProject))]
    [OperationContract]
    ServiceResult GetOperationStationsWithTree(ProjectId projectId, StationName stationName, out IList<ISystemProject> returnValue);

    /// <summary>
    /// Get graphic sheets with tree structure
    /// </summary>
    /// <remarks>
    /// Throw an exception when the arguments are null or invalid.
    /// </remarks>
    /// <param name="projectId">project id</param>
    /// <param name="sheetName">Sheet name</param>
    /// <param name="returnValue">graphic sheets</param>
    /// <returns>service result</returns>
    [ServiceKnownType(typeof(SystemProject))]
    [OperationContract]
    ServiceResult GetGraphicSheetsWithTree(ProjectId projectId, GraphicSheetName sheetName, out IList<ISystemProject> returnValue);

    /// <summary>
    /// Get graphic objects with tree structure
    /// </summary>
    /// <remarks>
    /// Throw an exception when the arguments are null or invalid.
    /// </remarks>
    /// <param name="projectId">project id</param>
    /// <param name="objectName">Object name</param>
    /// <param name="returnValue">graphic objects</param>
    /// <returns>service result</returns>
    [ServiceKnownType(typeof(SystemProject))]
    [OperationContract]
    ServiceResult GetGraphicObjectsWithTree(ProjectId projectId, GraphicObjectName objectName, out IList<ISystemProject> returnValue);

    /// <summary>
    /// Get graphic relations
    /// </summary>
    /// <remarks>
    /// Throw an exception when the arguments are null or invalid.
    /// </remarks>
    /// <param name="projectId">project id</param>
    /// <param name="objectId">graphic object id</param>
    /// <param name="returnValue">graphic relations</param>
    /// <returns>service result</returns>
    [ServiceKnownType(typeof(GraphicRelationItem))]
    [OperationContract]
    ServiceResult GetGraphicRelations(ProjectId projectId, GraphicObjectId objectId, out IList<IGraphicRelationItem> returnValue);

    /// <summary>
    /// Get trend acquisitions with tree structure
    /// </summary>
    /// <remarks>
    /// Throw an exception when the arguments are null or invalid.
    /// </remarks>
    /// <param name="projectId">project id</param>
    /// <param name="acquisitionName">Acquisition name</param>
    /// <param name="returnValue">trend acquisitions</param>
    /// <returns>service result</returns>
    [ServiceKnownType(typeof(SystemProject))]
    [OperationContract]
    ServiceResult GetTrendAcquisitionsWithTree(ProjectId projectId, TrendAcquisitionName acquisitionName, out IList<ISystemProject> returnValue);

    /// <summary>
    /// Get trend displays with tree structure
    /// </summary>
    /// <remarks>
    /// Throw an exception when the arguments are null or invalid.
    /// </remarks>
    /// <param name="projectId">project id</param>
    /// <param name="displayName">display name</param>
    /// <param name="returnValue">trend displays</param>
    /// <returns>service result</returns>
    [ServiceKnownType(typeof(SystemProject))]
    [OperationContract]
    ServiceResult GetTrendDisplaysWithTree(ProjectId projectId, TrendDisplayName displayName, out IList<ISystemProject> returnValue);

    /// <summary>
    /// Get relations between graphic and control logic with tree structure
    /// </summary>
    /// <remarks>
    /// Throw an exception when the arguments are null or invalid.
    /// </remarks>
    /// <param name="projectId">project id</param>
    /// <param name="analysisKey">Query key for retrieve</param>
    /// <param name="returnValue">relations with tree structure</param>
    /// <returns>service result</returns>
    [ServiceKnownType(typeof(SystemProject))]
    [OperationContract]
    ServiceResult GetRelationBetweenGraphicAndControlLogicWithTree(ProjectId projectId, GraphicRelationQuery analysisKey, out IList<ISystemProject> returnValue);

    /// <summary>
    /// Get property
    /// </summary>
    /// <remarks>
    /// Throw an exception when the arguments are null or invalid.
    /// </remarks>
    /// <param name="projectId">project id</param>
    /// <param name="analysisKey">key for analysis</param>
    /// <param name="returnValue">CLEG property</param>
    /// <returns>service result</returns>
    [ServiceKnownType(typeof(Dictionary<PropertyItem, string>))]
    [OperationContract]
    ServiceResult GetProperty(ProjectId projectId, PropertyQuery analysisKey, out IDictionary<PropertyItem, string> returnValue);

    /// <summary>
    /// Get analysis candidate
    /// </summary>
    /// <remarks>
    /// Throw an exception when the arguments are null or invalid.
    /// </remarks>
    /// <param name="projectId">project id</param>
    /// <param name="analysisKey">key for analysis</param>
    /// <param name="returnValue">analysis candidate</param>
    /// <returns>service result</returns>
    [ServiceKnownType(typeof(AnalysisCandidate))]
    [OperationContract]
    ServiceResult GetAnalysisCandidate(ProjectId projectId, AnalysisCandidateQuery analysisKey, out IList<IAnalysisCandidate> returnValue);

    /// <summary>
    /// Get application module's binding station
    /// </summary>
    /// <remarks>
    /// Throw an exception when the arguments are null or invalid.
    /// </remarks>
    /// <param name="projectId">project id</param>
    /// <param name="applicationModuleId">application module id</param>
    /// <param name="returnValue">station name</param>
    /// <returns>service result</returns>
    [ServiceKnownType(typeof(BindingStation))]
    [OperationContract]
    ServiceResult GetModuleBindingStation(ProjectId projectId, ApplicationModuleId applicationModuleId, out IBindingStation returnValue);

    /// <summary>
    /// Get mastered change set id
    /// </summary>
    /// <remarks>
    /// Throw an exception when the arguments are null or invalid.
    /// </remarks>
    /// <param name="projectId">project id</param>
    /// <param name="returnValue">change set id</param>
    /// <returns>service result</returns>
    [ServiceKnownType(typeof(ChangeSetId))]
    [OperationContract]
    ServiceResult GetMasteredChangeSetId(ProjectId projectId, out ChangeSetId returnValue);

    /// <summary>
    /// Check is reference data recovery required
    /// </summary>
    /// <remarks>
    /// Throw an exception when the arguments are null or invalid.
    /// </remarks>
    /// <param name="projectId">project id</param>
    /// <param name="isReferenceDataRecoveryRequired">true if reference data recovery is required</param>
    /// <returns>service result</returns>
    [OperationContract]
    ServiceResult IsReferenceDataRecoveryRequired(ProjectId projectId, out bool isReferenceDataRecoveryRequired);
  }
}
