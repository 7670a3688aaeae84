namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
  using System.Collections.Generic;
  using Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.ControlLogic;

  /// <summary>
  /// This class should throw exception
  /// when parameter is null or wrong.
  /// </summary>
  public interface IMasteredServiceAccessor
  {
    /// <summary>
    /// Get control logic dependency
    /// </summary>
    /// <remarks>
    /// throw exception when parameter is null or wrong.
    /// </remarks>
    /// <param name="analysisKey">Query key for retrieve</param>
    /// <returns>control logic dependency</returns>
    IControlLogicDependency GetControlLogicDependency(ControlLogicDependencyQuery analysisKey);

    /// <summary>
    /// Get ST block dependency
    /// </summary>
    /// <remarks>
    /// throw exception when parameter is null or wrong.
    /// </remarks>
    /// <param name="analysisKey">Query key for retrieve</param>
    /// <returns>ST code relation list</returns>
    IList<DataItemName> GetSTBlockDependency(ControlLogicDependencyQuery analysisKey);

    /// <summary>
    /// Get logical-physical relation
    /// </summary>
    /// <remarks>
    /// throw exception when parameter is null or wrong.
    /// </remarks>
    /// <param name="analysisKey">Query key for retrieve</param>
    /// <returns>logical-physical relation</returns>
    ILogicalPhysicalRelationCollection GetLogicalPhysicalRelation(LogicalPhysicalRelationQuery analysisKey);

    /// <summary>
    /// Get operation stations
    /// </summary>
    /// <remarks>
    /// throw exception when parameter is null or wrong.
    /// </remarks>
    /// <param name="systemProjectId">batch project id</param>
    /// <returns>operation stations</returns>
    IList<IOperationStation> GetOperationStations(SystemProjectId systemProjectId);

    /// <summary>
    /// Get graphic sheets and trend acquisitions
    /// </summary>
    /// <remarks>
    /// throw exception when parameter is null or wrong.
    /// </remarks>
    /// <param name="stationId">operation station id</param>
    /// <returns>operation stations</returns>
    IOperationStation GetGraphicSheetsAndTrendAcquisitions(StationId stationId);

    /// <summary>
    /// Get graphic objects
    /// </summary>
    /// <remarks>
    /// throw exception when parameter is null or wrong.
    /// </remarks>
    /// <param name="sheetId">graphic sheet id</param>
    /// <returns>graphic objects</returns>
    IList<IGraphicObject> GetGraphicObjects(GraphicSheetId sheetId);

    /// <summary>
    /// Get child objects
    /// </summary>
    /// <remarks>
    /// throw exception when parameter is null or wrong.
    /// </remarks>
    /// <param name="objectId">graphic object id</param>
    /// <returns>child objects</returns>
    IList<IGraphicObject> GetChildObjects(GraphicObjectId objectId);

    /// <summary>
    /// Get trend displays
    /// </summary>
    /// <remarks>
    /// throw exception when parameter is null or wrong.
    /// </remarks>
    /// <param name="acquisitionId">trend acquisition id</param>
    /// <returns>trend displays</returns>
    IList<ITrendDisplay> GetTrendDisplays(TrendAcquisitionId acquisitionId);

    /// <summary>
    /// Get operation stations with tree structure
    /// </summary>
    /// <remarks>
    /// throw exception when parameter is null or wrong.
    /// </remarks>
    /// <param name="stationName">station name</param>
    /// <returns>operation stations with tree structure</returns>
    IList<ISystemProject> GetOperationStationsWithTree(StationName stationName);

    /// <summary>
    /// Get graphic sheets with tree structure
    /// </summary>
    /// <remarks>
    /// throw exception when parameter is null or wrong.
    /// </remarks>
    /// <param name="sheetName">sheet name</param>
    /// <returns>graphic sheets with tree structure</returns>
    IList<ISystemProject> GetGraphicSheetsWithTree(GraphicSheetName sheetName);

    /// <summary>
    /// Get graphic objects with tree structure
    /// </summary>
    /// <remarks>
    /// throw exception when parameter is null or wrong.
    /// </remarks>
    /// <param name="objectName">object name</param>
    /// <returns>graphic objects with tree structure</returns>
    IList<ISystemProject> GetGraphicObjectsWithTree(GraphicObjectName objectName);

    /// <summary>
    /// Get graphic object relations
    /// </summary>
    /// <remarks>
    /// throw exception when parameter is null or wrong.
    /// </remarks>
    /// <param name="objectId">graphic object id</param>
    /// <returns>graphic object relations</returns>
    IList<IGraphicRelationItem> GetGraphicRelations(GraphicObjectId objectId);

    /// <summary>
    /// Get trend acquisitions with tree structure
    /// </summary>
    /// <remarks>
    /// throw exception when parameter is null or wrong.
    /// </remarks>
    /// <param name="acquisitionName">acquisition name</param>
    /// <returns>trend acquisitions with tree structure</returns>
    IList<ISystemProject> GetTrendAcquisitionsWithTree(TrendAcquisitionName acquisitionName);

    /// <summary>
    /// Get trend displays with tree structure
    /// </summary>
    /// <remarks>
    /// throw exception when parameter is null or wrong.
    /// </remarks>
    /// <param name="displayName">display name</param>
    /// <returns>trend displays with tree structure</returns>
    IList<ISystemProject> GetTrendDisplaysWithTree(TrendDisplayName displayName);

    /// <summary>
    /// Get relations between graphic and control logic with tree structure
    /// </summary>
    /// <remarks>
    /// throw exception when parameter is null or wrong.
    /// </remarks>
    /// <param name="analysisKey">query key of the relation</param>
    /// <returns>relations between graphic and control logic with tree structure</returns>
    IList<ISystemProject> GetRelationBetweenGraphicAndControlLogicWithTree(GraphicRelationQuery analysisKey);

    /// <summary>
    /// Get property
    /// </summary>
    /// <remarks>
    /// throw exception when parameter is null or wrong.
    /// </remarks>
    /// <param name="analysisKey">Query key for retrieve</param>
    /// <returns>CLEG property</returns>
    IDictionary<PropertyItem, string> GetProperty(PropertyQuery analysisKey);

    /// <summary>
    /// Get analysis candidate
    /// </summary>
    /// <remarks>
    /// throw exception when parameter is null or wrong.
    /// </remarks>
    /// <param name="analysisKey">Query key for retrieve</param>
    /// <returns>analysis candidate</returns>
    IList<IAnalysisCandidate> GetAnalysisCandidate(AnalysisCandidateQuery analysisKey);

    /// <summary>
    /// Get application module's binding station
    /// </summary>
    /// <remarks>
    /// throw exception when parameter is null or wrong.
    /// </remarks>
    /// <param name="applicationModuleId">application module id</param>
    /// <returns>binding station</returns>
    IBindingStation GetModuleBindingStation(ApplicationModuleId applicationModuleId);

    /// <summary>
    /// Get mastered change set id
    /// </summary>
    /// <remarks>
    /// throw exception when parameter is null or wrong.
    /// </remarks>
    /// <returns>change set id</returns>
    ChangeSetId GetMasteredChangeSetId();

    /// <summary>
    /// Check is reference data recovery required
    /// </summary>
    /// <returns>True if reference data recovery is required</returns>
    bool IsReferenceDataRecoveryRequired();
  }
}
