// Stand-in for the engineering server (see EngineeringServer.cs): every IBrowseService operation.
// Written from the contract by a script; the operations the jobs call hand over to Browse.cs,
// the rest refuse as an operation the stand-in does not serve.
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.AccessControl;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.Package;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Package;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Common.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Common.Package;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document.Package;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack.Package;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Module;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation.Package;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Version;
using Welbetor.IA.daltaRix.ChronusENG.Services.WCF.KeepAlive;
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData;
using System.ServiceModel;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.ControlLogic;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.StandIn
{
    public partial class EngineeringServer : IBrowseService
    {
        ServiceResult IBrowseService.GetAlarmProfile(ProjectId projectId, out Browse.Common.Package.IAlarmProfileInfoPackage value)
        {
            return AlarmProfile(projectId, out value);
        }

        ServiceResult IBrowseService.GetSequenceLibraryInfoForCommon(ProjectId projectId, Browse.Enums.SequenceLibraryType sequenceLibraryType, out Browse.Common.Cache.SequenceLibraryInfoCollectionCache value)
        {
            return CommonSequenceLibraries(projectId, sequenceLibraryType, out value);
        }

        ServiceResult IBrowseService.GetClassModules(ProjectId projectId, out Browse.Class.Package.IClassModuleInfoPackage value)
        {
            return ClassModules(projectId, out value);
        }

        ServiceResult IBrowseService.GetClassModulesByIds(ProjectId projectId, IEnumerable<ClassModuleId> ids, out IDictionary<ClassModuleId, IClassModuleInfoCache> value)
        {
            return ClassModulesByIds(projectId, ids, out value);
        }

        ServiceResult IBrowseService.GetClassModuleById(ProjectId projectId, ClassModuleId id, out IClassModuleInfoCache value)
        {
            return ClassModuleById(projectId, id, out value);
        }

        ServiceResult IBrowseService.GetClassModuleByName(ProjectId projectId, ClassModuleName name, out IClassModuleInfoCache value)
        {
            return ClassModuleByName(projectId, name, out value);
        }

        ServiceResult IBrowseService.GetClassFoldersByClassNodeIds(ProjectId projectId, IEnumerable<ClassNodeId> classNodeIds, out IDictionary<ClassNodeId, IClassFolderInfoCache> classNodeId2infoCache)
        {
            return ClassFoldersByKeys(projectId, classNodeIds, f => f.Id, out classNodeId2infoCache);
        }

        ServiceResult IBrowseService.GetClassFoldersByClassFolderNames(ProjectId projectId, IEnumerable<ClassFolderName> classFolderNames, out IDictionary<ClassFolderName, IClassFolderInfoCache> classFolderName2infoCache)
        {
            return ClassFoldersByKeys(projectId, classFolderNames, f => new ClassFolderName(f.Name), out classFolderName2infoCache);
        }

        ServiceResult IBrowseService.GetClassModuleRootChildren(ProjectId projectId, out IClassNodeSetCache classNodeSetCache)
        {
            return ClassChildren(projectId, null, out classNodeSetCache);
        }

        ServiceResult IBrowseService.GetChildrenByClassNodeId(ProjectId projectId, ClassNodeId classNodeId, out IClassNodeSetCache classNodeSetCache)
        {
            return ClassChildren(projectId, classNodeId, out classNodeSetCache);
        }

        ServiceResult IBrowseService.GetAllGroupClassModules(ProjectId projectId, out IGroupClassModuleInfoPackage groupClassModuleInfoPackage)
        {
            return AllGroupClassModules(projectId, out groupClassModuleInfoPackage);
        }

        ServiceResult IBrowseService.GetGroupClassModulesByGroupClassModuleIds(ProjectId projectId, IEnumerable<GroupClassModuleId> groupClassModuleIds, out IDictionary<GroupClassModuleId, IGroupClassModuleInfoCache> groupClassModuleId2infoCache)
        {
            return GroupClassModulesByKeys(projectId, groupClassModuleIds, g => g.Id, out groupClassModuleId2infoCache);
        }

        ServiceResult IBrowseService.GetGroupClassModulesByGroupClassModuleNames(ProjectId projectId, IEnumerable<GroupClassModuleName> groupClassModuleNames, out IDictionary<GroupClassModuleName, IGroupClassModuleInfoCache> groupClassModuleName2infoCache)
        {
            return GroupClassModulesByKeys(projectId, groupClassModuleNames, g => new GroupClassModuleName(g.Name), out groupClassModuleName2infoCache);
        }

        ServiceResult IBrowseService.GetClassModuleShortcutIdsByGroupClassModuleId(ProjectId projectId, IEnumerable<GroupClassModuleId> groupClassModuleIds, out IDictionary<GroupClassModuleId, IEnumerable<ClassModuleId>> groupClassModuleId2classModuleShortcutId)
        {
            return ShortcutsInGroups(projectId, groupClassModuleIds, out groupClassModuleId2classModuleShortcutId);
        }

        ServiceResult IBrowseService.GetClassModuleShortcutIdsByClassModuleId(ProjectId projectId, IEnumerable<ClassModuleId> classModuleIds, out IDictionary<ClassModuleId, IEnumerable<ClassModuleId>> classModuleId2classModuleShortcutId)
        {
            return ShortcutsOfModules(projectId, classModuleIds, out classModuleId2classModuleShortcutId);
        }

        ServiceResult IBrowseService.GetClassFolderIdsByGroupClassModuleId(ProjectId projectId, IEnumerable<GroupClassModuleId> groupClassModuleIds, out IDictionary<GroupClassModuleId, IEnumerable<ClassNodeId>> groupClassModuleId2ClassNodeIds)
        {
            return FoldersInGroups(projectId, groupClassModuleIds, out groupClassModuleId2ClassNodeIds);
        }

        ServiceResult IBrowseService.SearchByFunctionBlockTypeForClass(ProjectId projectId, IEnumerable<string> functionBlockTypes, out IEnumerable<IClassModuleInfoCache> value)
        {
            return ClassModulesByBlockTypes(projectId, functionBlockTypes, out value);
        }

        ServiceResult IBrowseService.SearchModuleByNameForClass(ProjectId projectId, string value, out ModuleNameSearchResultCacheCollection result)
        {
            return ClassModulesByName(projectId, value, out result);
        }

        ServiceResult IBrowseService.SearchGroupModuleByNameForClass(ProjectId projectId, string value, out GroupModuleNameSearchResultCacheCollection result)
        {
            return GroupClassModulesByName(projectId, value, out result);
        }

        ServiceResult IBrowseService.GetClassVersion(ProjectId projectId, out BrowseContentVersion value)
        {
            value = default(BrowseContentVersion);
            return NotServed("GetClassVersion");
        }

        ServiceResult IBrowseService.GetClassVersionByClassModuleTreeTypeList(ProjectId projectId, IEnumerable<ClassModuleTreeType> classModuleTreeTypeList, out IDictionary<ClassModuleTreeType, BrowseContentVersion> value)
        {
            return ClassVersions(projectId, classModuleTreeTypeList, out value);
        }

        ServiceResult IBrowseService.GetRootChildren(ProjectId projectId, out Browse.Application.Package.IApplicationNodeSetPackage value)
        {
            return ApplicationChildren(projectId, null, out value);
        }

        ServiceResult IBrowseService.GetChildren(ProjectId projectId, NodeId nodeId, out Browse.Application.Package.IApplicationNodeSetPackage value)
        {
            return ApplicationChildren(projectId, nodeId, out value);
        }

        ServiceResult IBrowseService.GetAllModules(ProjectId projectId, out IEnumerable<ApplicationModuleId> value)
        {
            value = default(IEnumerable<ApplicationModuleId>);
            return NotServed("GetAllModules");
        }

        ServiceResult IBrowseService.GetAllFolderNodes(ProjectId projectId, NodeId nodeId, out IEnumerable<IApplicationFolderNodeCache> value)
        {
            value = default(IEnumerable<IApplicationFolderNodeCache>);
            return NotServed("GetAllFolderNodes");
        }

        ServiceResult IBrowseService.GetAllModulesByNodeId(ProjectId projectId, NodeId nodeId, out IEnumerable<ApplicationModuleId> value)
        {
            value = default(IEnumerable<ApplicationModuleId>);
            return NotServed("GetAllModulesByNodeId");
        }

        ServiceResult IBrowseService.GetAllModulesByNodeIds(ProjectId projectId, IEnumerable<NodeId> nodeIds, out IDictionary<NodeId, IEnumerable<ApplicationModuleId>> value)
        {
            value = default(IDictionary<NodeId, IEnumerable<ApplicationModuleId>>);
            return NotServed("GetAllModulesByNodeIds");
        }

        ServiceResult IBrowseService.GetModuleNodesByIds(ProjectId projectId, IEnumerable<ApplicationModuleId> moduleIds, out IDictionary<ApplicationModuleId, IApplicationModuleNodeCache> value)
        {
            value = default(IDictionary<ApplicationModuleId, IApplicationModuleNodeCache>);
            return NotServed("GetModuleNodesByIds");
        }

        ServiceResult IBrowseService.GetModuleNodesByNames(ProjectId projectId, IEnumerable<ApplicationModuleName> moduleNames, out IDictionary<ApplicationModuleName, IApplicationModuleNodeCache> value)
        {
            value = default(IDictionary<ApplicationModuleName, IApplicationModuleNodeCache>);
            return NotServed("GetModuleNodesByNames");
        }

        ServiceResult IBrowseService.GetFolderNodesByIds(ProjectId projectId, IEnumerable<NodeId> nodes, out IDictionary<NodeId, IApplicationFolderNodeCache> value)
        {
            value = default(IDictionary<NodeId, IApplicationFolderNodeCache>);
            return NotServed("GetFolderNodesByIds");
        }

        ServiceResult IBrowseService.GetFolderNodesByHierarchyPaths(ProjectId projectId, IEnumerable<string> hierarchy, out IDictionary<string, IApplicationFolderNodeCache> value)
        {
            value = default(IDictionary<string, IApplicationFolderNodeCache>);
            return NotServed("GetFolderNodesByHierarchyPaths");
        }

        ServiceResult IBrowseService.GetApplicationVersion(ProjectId projectId, out BrowseContentVersion value)
        {
            return ApplicationVersion(projectId, out value);
        }

        ServiceResult IBrowseService.SearchByNameForApplication(ProjectId projectId, string value, out ApplicationNameSearchResultCacheCollection result)
        {
            result = default(ApplicationNameSearchResultCacheCollection);
            return NotServed("SearchByNameForApplication");
        }

        ServiceResult IBrowseService.SearchByTagNameForApplication(ProjectId projectId, AccessLibVersion accessLibVersion, string tagName, out TagNameSearchResultCache result)
        {
            return ModulesByTag(projectId, tagName, out result);
        }

        ServiceResult IBrowseService.SearchByFunctionBlockTypeForApplication(ProjectId projectId, IEnumerable<string> functionBlockTypes, out IEnumerable<IApplicationModuleNodeCache> value)
        {
            value = default(IEnumerable<IApplicationModuleNodeCache>);
            return NotServed("SearchByFunctionBlockTypeForApplication");
        }

        ServiceResult IBrowseService.GetApplicationModuleIdsByGroupApplicationModuleIds(ProjectId projectId, IEnumerable<GroupApplicationModuleId> groupApplicationModuleIds, out IDictionary<GroupApplicationModuleId, IEnumerable<ApplicationModuleId>> value)
        {
            value = default(IDictionary<GroupApplicationModuleId, IEnumerable<ApplicationModuleId>>);
            return NotServed("GetApplicationModuleIdsByGroupApplicationModuleIds");
        }

        ServiceResult IBrowseService.GetGroupModuleAllocationByGroupAppModuleIds(ProjectId projectId, IEnumerable<GroupApplicationModuleId> groupApplicationModuleIds, out IDictionary<GroupApplicationModuleId, ModuleAllocationInfo> value)
        {
            value = default(IDictionary<GroupApplicationModuleId, ModuleAllocationInfo>);
            return NotServed("GetGroupModuleAllocationByGroupAppModuleIds");
        }

        ServiceResult IBrowseService.GetGroupApplicationModuleNodesByGroupAppModuleIds(ProjectId projectId, IEnumerable<GroupApplicationModuleId> groupApplicationModuleIds, out IDictionary<GroupApplicationModuleId, IGroupApplicationModuleNodeCache> value)
        {
            value = default(IDictionary<GroupApplicationModuleId, IGroupApplicationModuleNodeCache>);
            return NotServed("GetGroupApplicationModuleNodesByGroupAppModuleIds");
        }

        ServiceResult IBrowseService.SearchByNameForSystem(ProjectId projectId, string value, out Browse.System.SystemNameSearchResultCollection result)
        {
            result = default(Browse.System.SystemNameSearchResultCollection);
            return NotServed("SearchByNameForSystem");
        }

        ServiceResult IBrowseService.SearchByNameAndVersionForSystem(ProjectId projectId, AccessLibVersion accessLibVersion, string value, out Browse.System.SystemNameSearchResultCollection result)
        {
            result = default(Browse.System.SystemNameSearchResultCollection);
            return NotServed("SearchByNameAndVersionForSystem");
        }

        ServiceResult IBrowseService.SearchByColumnValue(ProjectId projectId, IEnumerable<SearchByColumnValueTarget> targets, string value, out IDictionary<SearchByColumnValueTarget, SystemNameSearchResultCollection> result)
        {
            result = default(IDictionary<SearchByColumnValueTarget, SystemNameSearchResultCollection>);
            return NotServed("SearchByColumnValue");
        }

        ServiceResult IBrowseService.GetCILists(ProjectId projectId, CIListType targetTypes, AccessLibVersion accessLibVersion, out ICIListInfoPackage value)
        {
            value = default(ICIListInfoPackage);
            return NotServed("GetCILists");
        }

        ServiceResult IBrowseService.GetIOLists(ProjectId projectId, out IIOListInfoPackage value)
        {
            return IOLists(projectId, out value);
        }

        ServiceResult IBrowseService.GetCommDataLists(ProjectId projectId, out ICommDataListInfoPackage value)
        {
            value = default(ICommDataListInfoPackage);
            return NotServed("GetCommDataLists");
        }

        ServiceResult IBrowseService.GetSafetyIOLists(ProjectId projectId, AccessLibVersion accessLibVersion, out ISafetyIOListInfoPackage value)
        {
            value = default(ISafetyIOListInfoPackage);
            return NotServed("GetSafetyIOLists");
        }

        ServiceResult IBrowseService.GetSafetyCommDataLists(ProjectId projectId, AccessLibVersion accessLibVersion, out ISafetyCommDataListInfoPackage value)
        {
            value = default(ISafetyCommDataListInfoPackage);
            return NotServed("GetSafetyCommDataLists");
        }

        ServiceResult IBrowseService.GetIOListVersion(ProjectId projectId, IOListType type, out BrowseContentVersion value)
        {
            return IOListVersion(projectId, type, out value);
        }

        ServiceResult IBrowseService.GetSafetyIOParameterProfiles(ProjectId projectId, out ISafetyIOParameterProfilePackage package)
        {
            package = default(ISafetyIOParameterProfilePackage);
            return NotServed("GetSafetyIOParameterProfiles");
        }

        ServiceResult IBrowseService.GetVPProjects(ProjectId projectId, out ISystemProjectInfoPackage value)
        {
            return VPProjects(projectId, out value);
        }

        ServiceResult IBrowseService.GetRSProjects(ProjectId projectId, AccessLibVersion accessLibVersion, out IRSSystemProjectInfoPackage value)
        {
            value = default(IRSSystemProjectInfoPackage);
            return NotServed("GetRSProjects");
        }

        ServiceResult IBrowseService.GetVPProjectCommon(ProjectId projectId, SystemProjectId sysPjtId, out IVPProjectCommonInfoPackage value)
        {
            value = default(IVPProjectCommonInfoPackage);
            return NotServed("GetVPProjectCommon");
        }

        ServiceResult IBrowseService.GetVPProjectBatch(ProjectId projectId, SystemProjectId sysPjtId, out IVPProjectBatchInfoPackage value)
        {
            value = default(IVPProjectBatchInfoPackage);
            return NotServed("GetVPProjectBatch");
        }

        ServiceResult IBrowseService.GetSysteProjectVersionByType(ProjectId projectId, SystemProjectType sysPjtType, out BrowseContentVersion value)
        {
            return SystemProjectVersion(projectId, sysPjtType, out value);
        }

        ServiceResult IBrowseService.GetSysteProjectVersionById(ProjectId projectId, SystemProjectId sysPjtId, out BrowseContentVersion value)
        {
            return SystemProjectVersion(projectId, sysPjtId, out value);
        }

        ServiceResult IBrowseService.GetFCSStations(ProjectId projectId, SystemProjectId sysPjtId, out IStationInfoPackage value)
        {
            value = default(IStationInfoPackage);
            return NotServed("GetFCSStations");
        }

        ServiceResult IBrowseService.GetFCSBindings(ProjectId projectId, SystemProjectId sysPjtId, StationName stationName, out IFCSBindingInfoPackage value)
        {
            value = default(IFCSBindingInfoPackage);
            return NotServed("GetFCSBindings");
        }

        ServiceResult IBrowseService.GetFCSIOModules(ProjectId projectId, SystemProjectId sysPjtId, StationName stationName, out IFCSIOModuleCategoryPackage value)
        {
            value = default(IFCSIOModuleCategoryPackage);
            return NotServed("GetFCSIOModules");
        }

        ServiceResult IBrowseService.GetFCSSwitches(ProjectId projectId, SystemProjectId sysPjtId, StationName stationName, out IFCSSwitchInfoPackage value)
        {
            value = default(IFCSSwitchInfoPackage);
            return NotServed("GetFCSSwitches");
        }

        ServiceResult IBrowseService.GetFCSMessages(ProjectId projectId, SystemProjectId sysPjtId, StationName stationName, out IFCSMessageInfoPackage value)
        {
            value = default(IFCSMessageInfoPackage);
            return NotServed("GetFCSMessages");
        }

        ServiceResult IBrowseService.GetFCSDrawings(ProjectId projectId, SystemProjectId sysPjtId, StationName stationName, out IFCSDrawingInfoPackage value)
        {
            value = default(IFCSDrawingInfoPackage);
            return NotServed("GetFCSDrawings");
        }

        ServiceResult IBrowseService.GetCommIOs(ProjectId projectId, SystemProjectId sysPjtId, StationName stationName, out IFCSCommIOInfoPackage value)
        {
            value = default(IFCSCommIOInfoPackage);
            return NotServed("GetCommIOs");
        }

        ServiceResult IBrowseService.GetFCSSequenceLibraryInfo(ProjectId projectId, SystemProjectId sysPjtId, StationName stationName, IEnumerable<Browse.Enums.SequenceLibraryType> seqLibTypeList, out Browse.System.Cache.SequenceLibraryInfoCollectionCache value)
        {
            value = default(Browse.System.Cache.SequenceLibraryInfoCollectionCache);
            return NotServed("GetFCSSequenceLibraryInfo");
        }

        ServiceResult IBrowseService.GetHISStations(ProjectId projectId, SystemProjectId sysPjtId, out IStationInfoPackage value)
        {
            value = default(IStationInfoPackage);
            return NotServed("GetHISStations");
        }

        ServiceResult IBrowseService.GetHISTrends(ProjectId projectId, SystemProjectId sysPjtId, StationName stationName, out IHISTrendInfoPackage value)
        {
            value = default(IHISTrendInfoPackage);
            return NotServed("GetHISTrends");
        }

        ServiceResult IBrowseService.GetHISGraphics(ProjectId projectId, SystemProjectId sysPjtId, StationName stationName, out IHISGraphicInfoPackage value)
        {
            value = default(IHISGraphicInfoPackage);
            return NotServed("GetHISGraphics");
        }

        ServiceResult IBrowseService.GetSCSStations(ProjectId projectId, AccessLibVersion accessLibVersion, SystemProjectId sysPjtId, out IRSStationInfoPackage value)
        {
            value = default(IRSStationInfoPackage);
            return NotServed("GetSCSStations");
        }

        ServiceResult IBrowseService.GetSCSCommIOs(ProjectId projectId, AccessLibVersion accessLibVersion, SystemProjectId sysPjtId, StationName stationName, out ISCSCommIOInfoPackage value)
        {
            value = default(ISCSCommIOInfoPackage);
            return NotServed("GetSCSCommIOs");
        }

        ServiceResult IBrowseService.GetSCSIOModules(ProjectId projectId, AccessLibVersion accessLibVersion, SystemProjectId sysPjtId, StationName stationName, out ISCSIOModuleCategoryPackage value)
        {
            value = default(ISCSIOModuleCategoryPackage);
            return NotServed("GetSCSIOModules");
        }

        ServiceResult IBrowseService.GetSCSIDefineConfiguration(ProjectId projectId, AccessLibVersion accessLibVersion, SystemProjectId sysPjtId, StationName stationName, out ISCSIDefineConfigurationPackage value)
        {
            value = default(ISCSIDefineConfigurationPackage);
            return NotServed("GetSCSIDefineConfiguration");
        }

        ServiceResult IBrowseService.GetStations(ProjectId projectId, SystemProjectId sysPjtId, out IStationInfoPackage value)
        {
            return Stations(projectId, sysPjtId, out value);
        }

        ServiceResult IBrowseService.GetModpacksPackage(ProjectId projectId, ModpackStatus status, FilteredByAssignment filteredByAssignment, out IModpackInfoHoldersPackage value)
        {
            return Modpacks(projectId, status, filteredByAssignment, out value);
        }

        ServiceResult IBrowseService.GetModpackCountPackage(ProjectId projectId, ModpackStatus status, FilteredByAssignment filteredByAssignment, out IModpackCountPackage value)
        {
            return ModpackCounts(projectId, status, filteredByAssignment, out value);
        }

        ServiceResult IBrowseService.GenerateModpackId(ProjectId projectId, out ModpackId value)
        {
            return NewModpackId(projectId, out value);
        }

        ServiceResult IBrowseService.GetFDSDocumentsPackage(ProjectId projectId, out Browse.Document.Package.IFDSDocumentInfoPackage value)
        {
            return FDSDocuments(projectId, out value);
        }

        ServiceResult IBrowseService.GetTemplateDocumentsPackage(ProjectId projectId, out Browse.Document.Package.ITemplateDocumentInfoPackage value)
        {
            return TemplateDocuments(projectId, out value);
        }

        ServiceResult IBrowseService.GetAllModulesReferringAlarmProfile(ProjectId projectId, out IDictionary<AlarmProfileId, IEnumerable<Browse.Relation.Cache.IAlarmProfileInfoCache>> value)
        {
            value = default(IDictionary<AlarmProfileId, IEnumerable<Browse.Relation.Cache.IAlarmProfileInfoCache>>);
            return NotServed("GetAllModulesReferringAlarmProfile");
        }

        ServiceResult IBrowseService.GetAllMessagesReferringAlarmProfile(ProjectId projectId, out IDictionary<AlarmProfileId, IEnumerable<Browse.Relation.Cache.IAlarmProfileInfoForMessageCache>> value)
        {
            value = default(IDictionary<AlarmProfileId, IEnumerable<Browse.Relation.Cache.IAlarmProfileInfoForMessageCache>>);
            return NotServed("GetAllMessagesReferringAlarmProfile");
        }

        ServiceResult IBrowseService.GetLinkingModule(ProjectId projectId, ClassModuleId Id, out IEnumerable<ApplicationModuleId> value)
        {
            return LinkingModules(projectId, Id, out value);
        }

        ServiceResult IBrowseService.GetLinkingModulesFromShortcut(ProjectId projectId, ClassModuleId id, out IEnumerable<ApplicationModuleId> value)
        {
            value = default(IEnumerable<ApplicationModuleId>);
            return NotServed("GetLinkingModulesFromShortcut");
        }

        ServiceResult IBrowseService.GetLinkingChildModulesForGroupModule(ProjectId projectId, ClassModuleId id, out IEnumerable<ApplicationModuleId> value)
        {
            value = default(IEnumerable<ApplicationModuleId>);
            return NotServed("GetLinkingChildModulesForGroupModule");
        }

        ServiceResult IBrowseService.GetLinkingGroupModules(ProjectId projectId, GroupClassModuleId groupClassModuleId, out IEnumerable<GroupApplicationModuleId> value)
        {
            value = default(IEnumerable<GroupApplicationModuleId>);
            return NotServed("GetLinkingGroupModules");
        }

        ServiceResult IBrowseService.GetBindingDrawingModule(ProjectId projectId, IList<ApplicationModuleId> ids, out IDictionary<ApplicationModuleId, IBindingInfoCache> value)
        {
            value = default(IDictionary<ApplicationModuleId, IBindingInfoCache>);
            return NotServed("GetBindingDrawingModule");
        }

        ServiceResult IBrowseService.GetBoundModule(ProjectId projectId, SystemProjectId sysProjectId, StationName stnName, DrawingModuleName dmName, out IEnumerable<ApplicationModuleId> value)
        {
            value = default(IEnumerable<ApplicationModuleId>);
            return NotServed("GetBoundModule");
        }

        ServiceResult IBrowseService.GetBoundModuleByStation(ProjectId projectId, SystemProjectId sysProjectId, StationName stnName, out IEnumerable<ApplicationModuleId> value)
        {
            value = default(IEnumerable<ApplicationModuleId>);
            return NotServed("GetBoundModuleByStation");
        }

        ServiceResult IBrowseService.GetReferringModuleInRule(ProjectId projectId, LogicalGroupName logicalGroupName, IOTagName ioTagName, out IEnumerable<ApplicationModuleId> value)
        {
            value = default(IEnumerable<ApplicationModuleId>);
            return NotServed("GetReferringModuleInRule");
        }

        ServiceResult IBrowseService.GetLogicalGroupList(ProjectId projectId, out IEnumerable<LogicalGroupName> value)
        {
            value = default(IEnumerable<LogicalGroupName>);
            return NotServed("GetLogicalGroupList");
        }

        ServiceResult IBrowseService.GetInstantiationList(ProjectId projectId, out IEnumerable<IInstantiationEntry> value)
        {
            value = default(IEnumerable<IInstantiationEntry>);
            return NotServed("GetInstantiationList");
        }

        ServiceResult IBrowseService.GetInstantiationListByLogicalGroupName(ProjectId projectId, LogicalGroupName logicalGroupName, out IEnumerable<IInstantiationEntry> value)
        {
            value = default(IEnumerable<IInstantiationEntry>);
            return NotServed("GetInstantiationListByLogicalGroupName");
        }

        ServiceResult IBrowseService.GetDefinedIOTagListForApp(ProjectId projectId, ApplicationModuleId id, out IEnumerable<IOTagName> value)
        {
            value = default(IEnumerable<IOTagName>);
            return NotServed("GetDefinedIOTagListForApp");
        }

        ServiceResult IBrowseService.GetDefinedIOTagListForClass(ProjectId projectId, ClassModuleId id, out IEnumerable<IOTagName> value)
        {
            value = default(IEnumerable<IOTagName>);
            return NotServed("GetDefinedIOTagListForClass");
        }

        ServiceResult IBrowseService.GetTotalTagsInModules(ProjectId projectId, IList<ApplicationModuleId> ids, out IDictionary<ApplicationModuleId, long> value)
        {
            value = default(IDictionary<ApplicationModuleId, long>);
            return NotServed("GetTotalTagsInModules");
        }

        ServiceResult IBrowseService.GetReferringTagNames(ProjectId projectId, SystemProjectId sysProjectId, StationName fcsId, ReferenceTagTypeDefinitions tagType, out List<string> value)
        {
            value = default(List<string>);
            return NotServed("GetReferringTagNames");
        }

        ServiceResult IBrowseService.GetReferringTagInfoList(ProjectId projectId, SystemProjectId systemProjectId, StationName stationName, ReferenceTagTypeDefinitions tagType, out IList<ReferenceTagInfo> value)
        {
            value = default(IList<ReferenceTagInfo>);
            return NotServed("GetReferringTagInfoList");
        }

        ServiceResult IBrowseService.GetModuleRevisionInfo(ProjectId projectId, AccessLibVersion accessLibVersion, ModuleRevisionInfoGetArgs revisionInfoGetArgs, out ModuleRevisionInfoContainer value)
        {
            value = default(ModuleRevisionInfoContainer);
            return NotServed("GetModuleRevisionInfo");
        }

        ServiceResult IBrowseService.GetSequenceLibraryAssignments(ProjectId projectId, IEnumerable<Browse.System.SequenceLibraryNameTypePair> seqLibNameTypePairList, out IDictionary<Browse.System.SequenceLibraryNameTypePair, IEnumerable<Browse.Relation.Cache.SequenceLibraryAssignmentCache>> value)
        {
            return SequenceLibraryAssignments(projectId, seqLibNameTypePairList, out value);
        }

        ServiceResult IBrowseService.GetSafetyIOParameterProfileUpdateInfo(ProjectId projectId, IDictionary<IOParameterProfileId, IOParameterProfileModifiedToken> profileId2Token, out IIOParameterProfileUpdateInfoPackage value)
        {
            value = default(IIOParameterProfileUpdateInfoPackage);
            return NotServed("GetSafetyIOParameterProfileUpdateInfo");
        }

        ServiceResult IBrowseService.GetProcessIOSignalsRequiringModuleRuleExecution(ProjectId projectId, IEnumerable<Rpr> ioLists, out IDictionary<Rpr, IEnumerable<IOSignalId>> value)
        {
            value = default(IDictionary<Rpr, IEnumerable<IOSignalId>>);
            return NotServed("GetProcessIOSignalsRequiringModuleRuleExecution");
        }

        ServiceResult IBrowseService.GetCommIOSignalsRequiringModuleRuleExecution(ProjectId projectId, IEnumerable<Rpr> ioLists, out IDictionary<Rpr, IEnumerable<IOSignalId>> value)
        {
            value = default(IDictionary<Rpr, IEnumerable<IOSignalId>>);
            return NotServed("GetCommIOSignalsRequiringModuleRuleExecution");
        }

        ServiceResult IBrowseService.ExistObsoleteSafetyIOParameterProfile(ProjectId projectID, string rsProject, string scs, out bool value)
        {
            value = default(bool);
            return NotServed("ExistObsoleteSafetyIOParameterProfile");
        }

        ServiceResult IBrowseService.CanDeleteForApplicationFolder(ProjectId projectId, NodeId nodeId, out bool value)
        {
            value = default(bool);
            return NotServed("CanDeleteForApplicationFolder");
        }

        ServiceResult IBrowseService.CanDeleteForSystemProject(ProjectId projectId, SystemProjectId sysPjtId, out bool value)
        {
            value = default(bool);
            return NotServed("CanDeleteForSystemProject");
        }

        ServiceResult IBrowseService.CanDeleteForStation(ProjectId projectId, SystemProjectId sysPjtId, StationName stnName, out bool value)
        {
            value = default(bool);
            return NotServed("CanDeleteForStation");
        }

        ServiceResult IBrowseService.GetAccessRightForStation(ProjectId projectId, SystemProjectId sysPjtId, StationName stnName, out INodeSecurity value)
        {
            value = default(INodeSecurity);
            return NotServed("GetAccessRightForStation");
        }

        ServiceResult IBrowseService.GetAccessRightsForRprs(ProjectId projectId, IList<Rpr> rprs, out IDictionary<Rpr, INodeSecurity> value)
        {
            return RightsForRprs(projectId, rprs, out value);
        }

        ServiceResult IBrowseService.CanDeleteForRpr(ProjectId projectId, Rpr rpr, out bool value)
        {
            value = default(bool);
            return NotServed("CanDeleteForRpr");
        }

        ServiceResult IBrowseService.CanModifyForRpr(ProjectId projectId, Rpr rpr, out bool value)
        {
            value = default(bool);
            return NotServed("CanModifyForRpr");
        }

        ServiceResult IBrowseService.CanAddForRpr(ProjectId projectId, Rpr rpr, out bool value)
        {
            value = default(bool);
            return NotServed("CanAddForRpr");
        }

        ServiceResult IBrowseService.HasFullControl(ProjectId projectId, Rpr rpr, out bool value)
        {
            value = default(bool);
            return NotServed("HasFullControl");
        }
    }
}
