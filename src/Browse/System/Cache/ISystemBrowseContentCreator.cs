/*
 * Internal factory contract that turns cache objects and packages into the public Info objects
 * seen by browse callers. Each Create method maps one cache, or a sequence of caches, to its Info
 * counterpart. Per-station methods also take the system project id and station name, which the
 * station caches shown here do not carry. The regions group the methods by area: system project
 * lists, VP project content and stations, FCS and HIS station content, RS projects and stations,
 * and SCS content.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.VPProject.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    internal interface ISystemBrowseContentCreator
    {
        #region [011] [使用不可] SystemProject配下のobject群で使用

        IEnumerable<ICIListInfo> CreateCILists(
            IEnumerable<ICIListInfoCache> caches);

        IEnumerable<IIOListInfo> CreateIOLists(IEnumerable<IIOListInfoCache> caches);

        IEnumerable<ICommDataListInfo> CreateCommDataLists(IEnumerable<ICommDataListInfoCache> caches);

        IEnumerable<ISafetyIOListInfo> CreateSafetyIOLists(IEnumerable<ISafetyIOListInfoCache> caches);

        IEnumerable<ISafetyCommDataListInfo> CreateSafetyCommDataLists(IEnumerable<ISafetyCommDataListInfoCache> caches);

        /// <summary>
        /// Unlike the list methods, this takes a package, which exposes one profile cache through
        /// its Cache property.
        /// </summary>
        ISafetyIOParameterProfileInfo CreateSafetyIOParameterProfile(ISafetyIOParameterProfilePackage package);

        #endregion

        #region [020] [使用不可]

        /// <summary>
        /// One of two CreateSystemProjects overloads; the element type of caches selects which one
        /// runs, and each returns its own Info type.
        /// </summary>
        IEnumerable<ISystemProjectInfo> CreateSystemProjects(
            IEnumerable<ISystemProjectInfoCache> caches);
        #endregion

        #region [021] [使用不可]

        /// <summary>
        /// Both the common and batch methods take the system project id, which their caches,
        /// holding only a name, do not expose.
        /// </summary>
        IVPProjectCommonInfo CreateVPProjectCommon(SystemProjectId sysPjtID, IVPProjectCommonInfoCache cache);
        IVPProjectBatchInfo  CreateVPProjectBatch (SystemProjectId sysPjtID, IVPProjectBatchInfoCache cache);

        /// <summary>
        /// Batch form of CreateStation; one category argument applies to every cache in the call.
        /// </summary>
        IEnumerable<IStationInfo> CreateStations(
            SystemProjectId sysPjtID,
            IEnumerable<IStationInfoCache> caches, VPProjectStationCategory stnCategory);

        IStationInfo CreateStation(SystemProjectId sysPjtID, IStationInfoCache cache, VPProjectStationCategory stnCategory);

        #endregion

        #region [022 - 030] [使用不可]

        #region [030] FCS [使用不可]

        IFCSBindingInfo CreateFCSSystemBinding(SystemProjectId sysPjtID, StationName stationName, IFCSSystemBindingInfoCache cache);

        /// <summary>
        /// Returns the same IFCSBindingInfo type as CreateFCSSystemBinding, so the two results
        /// differ only by which method built them.
        /// </summary>
        IFCSBindingInfo CreateFCSDrawingSheetProperty(SystemProjectId sysPjtID, StationName stationName, IFCSDrawingSheetPropertyInfoCache cache);

        IEnumerable<IFCSIOModuleCategory> CreateFCSIOModuleCategories(SystemProjectId sysPjtID, StationName stationName, IEnumerable<IFCSIOModuleCategoryCache> caches);

        IEnumerable<IFCSSwitchInfo> CreateFCSSwitches(SystemProjectId sysPjtID, StationName stationName, IEnumerable<IFCSSwitchInfoCache> caches);

        IEnumerable<IFCSMessageInfo> CreateFCSMessages(SystemProjectId sysPjtID, StationName stationName, IEnumerable<IFCSMessageInfoCache> caches);

        IFCSMessageInfo CreateFCSMessage(SystemProjectId sysPjtID, StationName stationName, IFCSMessageInfoCache cache);

        IEnumerable<IFCSDrawingInfo> CreateFCSDrawings(SystemProjectId sysPjtID, StationName stationName, IEnumerable<IFCSDrawingInfoCache> caches);

        IEnumerable<IFCSCommIOInfo> CreateFCSCommIOs(SystemProjectId sysPjtID, StationName stationName, IEnumerable<IFCSCommIOInfoCache> caches);

        /// <summary>
        /// Unlike the other FCS methods, takes a SystemStationId instead of a project id and
        /// station name, and a concrete collection cache instead of an interface.
        /// </summary>
        ISequenceLibraryInfoCollection CreateFCSSequenceLibrary(SystemStationId systemStationId, SequenceLibraryInfoCollectionCache seqLibInfoCollection);
        #endregion
        #region [031] HIS [使用不可]

        IEnumerable<IHISGraphicInfo> CreateHISGraphics(SystemProjectId sysPjtID, StationName stationName, IEnumerable<IHISGraphicInfoCache> caches);

        IEnumerable<IHISTrendInfo> CreateHISTrends(SystemProjectId sysPjtID, StationName stationName, IEnumerable<IHISTrendInfoCache> caches);

        #endregion

        #endregion
        #region [041] RS Project [使用不可]

        /// <summary>
        /// RS overload of CreateSystemProjects, chosen when the sequence holds
        /// IRSSystemProjectInfoCache items.
        /// </summary>
        IEnumerable<IRSSystemProjectInfo> CreateSystemProjects(
            IEnumerable<IRSSystemProjectInfoCache> caches);
        #endregion

        #region [044] [使用不可]
        /// <summary>
        /// RS counterpart of CreateStations; the category is an RSProjectStationCategory.
        /// </summary>
        IEnumerable<IRSStationInfo> CreateRSStations(SystemProjectId sysPjtID, IEnumerable<IRSStationInfoCache> caches,
            RSProjectStationCategory stnCategory);
        #endregion

        #region [045 - 049] RS Project [使用不可]
        #region [045] SCS [使用不可]
        IEnumerable<ISCSIOModuleCategory> CreateSCSIOModuleCategories(SystemProjectId sysPjtID, StationName stationName, IEnumerable<ISCSIOModuleCategoryCache> caches);

        /// <summary>
        /// The package holds at most one IDefine configuration cache per IDefineType key, plus one
        /// output configuration cache.
        /// </summary>
        ISCSIDefineConfiguration CreateSCSIDefineConfiguration(SystemProjectId sysPjtID, StationName stationName, ISCSIDefineConfigurationPackage package);

        IEnumerable<ISCSCommIOInfo> CreateSCSCommIOs(SystemProjectId sysPjtID, StationName stationName, IEnumerable<ISCSCommIOInfoCache> caches);
        #endregion
        #endregion
    }
}
