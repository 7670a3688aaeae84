// Stand-in for the engineering server (see EngineeringServer.cs): every IBrowseService operation.
// Written from the contract by a script; each operation hands over to its area's file
// (Browse.cs, Browse.Class.cs, Browse.Application.cs, Browse.System.cs, Browse.Relation.cs);
// the two the library never calls (GetClassVersion, SearchByNameAndVersionForSystem) refuse.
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
            return AllApplicationModules(projectId, null, out value);
        }

        ServiceResult IBrowseService.GetAllFolderNodes(ProjectId projectId, NodeId nodeId, out IEnumerable<IApplicationFolderNodeCache> value)
        {
            return AllApplicationFolders(projectId, nodeId, out value);
        }

        ServiceResult IBrowseService.GetAllModulesByNodeId(ProjectId projectId, NodeId nodeId, out IEnumerable<ApplicationModuleId> value)
        {
            return AllApplicationModules(projectId, nodeId, out value);
        }

        ServiceResult IBrowseService.GetAllModulesByNodeIds(ProjectId projectId, IEnumerable<NodeId> nodeIds, out IDictionary<NodeId, IEnumerable<ApplicationModuleId>> value)
        {
            return AllApplicationModules(projectId, nodeIds, out value);
        }

        ServiceResult IBrowseService.GetModuleNodesByIds(ProjectId projectId, IEnumerable<ApplicationModuleId> moduleIds, out IDictionary<ApplicationModuleId, IApplicationModuleNodeCache> value)
        {
            return ApplicationModulesByIds(projectId, moduleIds, out value);
        }

        ServiceResult IBrowseService.GetModuleNodesByNames(ProjectId projectId, IEnumerable<ApplicationModuleName> moduleNames, out IDictionary<ApplicationModuleName, IApplicationModuleNodeCache> value)
        {
            return ApplicationModulesByNames(projectId, moduleNames, out value);
        }

        ServiceResult IBrowseService.GetFolderNodesByIds(ProjectId projectId, IEnumerable<NodeId> nodes, out IDictionary<NodeId, IApplicationFolderNodeCache> value)
        {
            return ApplicationFoldersByIds(projectId, nodes, out value);
        }

        ServiceResult IBrowseService.GetFolderNodesByHierarchyPaths(ProjectId projectId, IEnumerable<string> hierarchy, out IDictionary<string, IApplicationFolderNodeCache> value)
        {
            return ApplicationFoldersByPaths(projectId, hierarchy, out value);
        }

        ServiceResult IBrowseService.GetApplicationVersion(ProjectId projectId, out BrowseContentVersion value)
        {
            return ApplicationVersion(projectId, out value);
        }

        ServiceResult IBrowseService.SearchByNameForApplication(ProjectId projectId, string value, out ApplicationNameSearchResultCacheCollection result)
        {
            return ApplicationByName(projectId, value, out result);
        }

        ServiceResult IBrowseService.SearchByTagNameForApplication(ProjectId projectId, AccessLibVersion accessLibVersion, string tagName, out TagNameSearchResultCache result)
        {
            return ModulesByTag(projectId, tagName, out result);
        }

        ServiceResult IBrowseService.SearchByFunctionBlockTypeForApplication(ProjectId projectId, IEnumerable<string> functionBlockTypes, out IEnumerable<IApplicationModuleNodeCache> value)
        {
            return ApplicationByFunctionBlockType(projectId, functionBlockTypes, out value);
        }

        ServiceResult IBrowseService.GetApplicationModuleIdsByGroupApplicationModuleIds(ProjectId projectId, IEnumerable<GroupApplicationModuleId> groupApplicationModuleIds, out IDictionary<GroupApplicationModuleId, IEnumerable<ApplicationModuleId>> value)
        {
            return GroupApplicationModuleMembers(projectId, groupApplicationModuleIds, out value);
        }

        ServiceResult IBrowseService.GetGroupModuleAllocationByGroupAppModuleIds(ProjectId projectId, IEnumerable<GroupApplicationModuleId> groupApplicationModuleIds, out IDictionary<GroupApplicationModuleId, ModuleAllocationInfo> value)
        {
            return GroupApplicationModuleAllocations(projectId, groupApplicationModuleIds, out value);
        }

        ServiceResult IBrowseService.GetGroupApplicationModuleNodesByGroupAppModuleIds(ProjectId projectId, IEnumerable<GroupApplicationModuleId> groupApplicationModuleIds, out IDictionary<GroupApplicationModuleId, IGroupApplicationModuleNodeCache> value)
        {
            return GroupApplicationModuleNodes(projectId, groupApplicationModuleIds, out value);
        }

        ServiceResult IBrowseService.SearchByNameForSystem(ProjectId projectId, string value, out Browse.System.SystemNameSearchResultCollection result)
        {
            return SearchSystem(projectId, value, out result);
        }

        ServiceResult IBrowseService.SearchByNameAndVersionForSystem(ProjectId projectId, AccessLibVersion accessLibVersion, string value, out Browse.System.SystemNameSearchResultCollection result)
        {
            result = default(Browse.System.SystemNameSearchResultCollection);
            return NotServed("SearchByNameAndVersionForSystem");
        }

        ServiceResult IBrowseService.SearchByColumnValue(ProjectId projectId, IEnumerable<SearchByColumnValueTarget> targets, string value, out IDictionary<SearchByColumnValueTarget, SystemNameSearchResultCollection> result)
        {
            return SearchColumns(projectId, targets, value, out result);
        }

        ServiceResult IBrowseService.GetCILists(ProjectId projectId, CIListType targetTypes, AccessLibVersion accessLibVersion, out ICIListInfoPackage value)
        {
            return CILists(projectId, targetTypes, out value);
        }

        ServiceResult IBrowseService.GetIOLists(ProjectId projectId, out IIOListInfoPackage value)
        {
            return IOLists(projectId, out value);
        }

        ServiceResult IBrowseService.GetCommDataLists(ProjectId projectId, out ICommDataListInfoPackage value)
        {
            return FromContent(projectId, d => new CommDataListInfoPackage(new List<ICommDataListInfoCache>(d.CommDataLists), Version(projectId, ioListFolders[IOListType.CommunicationDataList])), out value);
        }

        ServiceResult IBrowseService.GetSafetyIOLists(ProjectId projectId, AccessLibVersion accessLibVersion, out ISafetyIOListInfoPackage value)
        {
            return FromContent(projectId, d => new SafetyIOListInfoPackage(new List<ISafetyIOListInfoCache>(d.SafetyIOLists), Version(projectId, ioListFolders[IOListType.SafetyIOList])), out value);
        }

        ServiceResult IBrowseService.GetSafetyCommDataLists(ProjectId projectId, AccessLibVersion accessLibVersion, out ISafetyCommDataListInfoPackage value)
        {
            return FromContent(projectId, d => new SafetyCommDataListInfoPackage(new List<ISafetyCommDataListInfoCache>(d.SafetyCommDataLists), Version(projectId, ioListFolders[IOListType.SafetyCommDataList])), out value);
        }

        ServiceResult IBrowseService.GetIOListVersion(ProjectId projectId, IOListType type, out BrowseContentVersion value)
        {
            return IOListVersion(projectId, type, out value);
        }

        ServiceResult IBrowseService.GetSafetyIOParameterProfiles(ProjectId projectId, out ISafetyIOParameterProfilePackage package)
        {
            return SafetyIOParameterProfile(projectId, out package);
        }

        ServiceResult IBrowseService.GetVPProjects(ProjectId projectId, out ISystemProjectInfoPackage value)
        {
            return VPProjects(projectId, out value);
        }

        ServiceResult IBrowseService.GetRSProjects(ProjectId projectId, AccessLibVersion accessLibVersion, out IRSSystemProjectInfoPackage value)
        {
            return FromContent(projectId, d => new RSSystemProjectInfoPackage(new List<IRSSystemProjectInfoCache>(d.RSProjects), Version(projectId, Urp_.FolderStructureDefinition.SYSTEM_RS_FOLDER_PATH)), out value);
        }

        ServiceResult IBrowseService.GetVPProjectCommon(ProjectId projectId, SystemProjectId sysPjtId, out IVPProjectCommonInfoPackage value)
        {
            return VPProjectCommon(projectId, sysPjtId, out value);
        }

        ServiceResult IBrowseService.GetVPProjectBatch(ProjectId projectId, SystemProjectId sysPjtId, out IVPProjectBatchInfoPackage value)
        {
            return VPProjectBatch(projectId, sysPjtId, out value);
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
            return Stations(projectId, sysPjtId, VPProjectStationCategory.FCS, out value);
        }

        ServiceResult IBrowseService.GetFCSBindings(ProjectId projectId, SystemProjectId sysPjtId, StationName stationName, out IFCSBindingInfoPackage value)
        {
            return FCSBindings(projectId, sysPjtId, stationName, out value);
        }

        ServiceResult IBrowseService.GetFCSIOModules(ProjectId projectId, SystemProjectId sysPjtId, StationName stationName, out IFCSIOModuleCategoryPackage value)
        {
            return OfSystemProject(projectId, sysPjtId, stationName, d => d.FCSIOModules, l => new FCSIOModuleCategoryPackage(new List<IFCSIOModuleCategoryCache>(l)), out value);
        }

        ServiceResult IBrowseService.GetFCSSwitches(ProjectId projectId, SystemProjectId sysPjtId, StationName stationName, out IFCSSwitchInfoPackage value)
        {
            return OfSystemProject(projectId, sysPjtId, stationName, d => d.FCSSwitches, l => new FCSSwitchInfoPackage(new List<IFCSSwitchInfoCache>(l)), out value);
        }

        ServiceResult IBrowseService.GetFCSMessages(ProjectId projectId, SystemProjectId sysPjtId, StationName stationName, out IFCSMessageInfoPackage value)
        {
            return OfSystemProject(projectId, sysPjtId, stationName, d => d.FCSMessages, l => new FCSMessageInfoPackage(new List<IFCSMessageInfoCache>(l)), out value);
        }

        ServiceResult IBrowseService.GetFCSDrawings(ProjectId projectId, SystemProjectId sysPjtId, StationName stationName, out IFCSDrawingInfoPackage value)
        {
            return OfSystemProject(projectId, sysPjtId, stationName, d => d.FCSDrawings, l => new FCSDrawingInfoPackage(new List<IFCSDrawingInfoCache>(l)), out value);
        }

        ServiceResult IBrowseService.GetCommIOs(ProjectId projectId, SystemProjectId sysPjtId, StationName stationName, out IFCSCommIOInfoPackage value)
        {
            return OfSystemProject(projectId, sysPjtId, stationName, d => d.FCSCommIOs, l => new FCSCommIOInfoPackage(new List<IFCSCommIOInfoCache>(l)), out value);
        }

        ServiceResult IBrowseService.GetFCSSequenceLibraryInfo(ProjectId projectId, SystemProjectId sysPjtId, StationName stationName, IEnumerable<Browse.Enums.SequenceLibraryType> seqLibTypeList, out Browse.System.Cache.SequenceLibraryInfoCollectionCache value)
        {
            return FCSSequenceLibraries(projectId, sysPjtId, stationName, seqLibTypeList, out value);
        }

        ServiceResult IBrowseService.GetHISStations(ProjectId projectId, SystemProjectId sysPjtId, out IStationInfoPackage value)
        {
            return Stations(projectId, sysPjtId, VPProjectStationCategory.HIS, out value);
        }

        ServiceResult IBrowseService.GetHISTrends(ProjectId projectId, SystemProjectId sysPjtId, StationName stationName, out IHISTrendInfoPackage value)
        {
            return OfSystemProject(projectId, sysPjtId, stationName, d => d.HISTrends, l => new HISTrendInfoPackage(new List<IHISTrendInfoCache>(l)), out value);
        }

        ServiceResult IBrowseService.GetHISGraphics(ProjectId projectId, SystemProjectId sysPjtId, StationName stationName, out IHISGraphicInfoPackage value)
        {
            return OfSystemProject(projectId, sysPjtId, stationName, d => d.HISGraphics, l => new HISGraphicInfoPackage(new List<IHISGraphicInfoCache>(l)), out value);
        }

        ServiceResult IBrowseService.GetSCSStations(ProjectId projectId, AccessLibVersion accessLibVersion, SystemProjectId sysPjtId, out IRSStationInfoPackage value)
        {
            return OfSystemProject(projectId, sysPjtId, null, d => d.RSStations, l => new RSStationInfoPackage(new List<IRSStationInfoCache>(l)), out value);
        }

        ServiceResult IBrowseService.GetSCSCommIOs(ProjectId projectId, AccessLibVersion accessLibVersion, SystemProjectId sysPjtId, StationName stationName, out ISCSCommIOInfoPackage value)
        {
            return OfSystemProject(projectId, sysPjtId, stationName, d => d.SCSCommIOs, l => new SCSCommIOInfoPackage(new List<ISCSCommIOInfoCache>(l)), out value);
        }

        ServiceResult IBrowseService.GetSCSIOModules(ProjectId projectId, AccessLibVersion accessLibVersion, SystemProjectId sysPjtId, StationName stationName, out ISCSIOModuleCategoryPackage value)
        {
            return OfSystemProject(projectId, sysPjtId, stationName, d => d.SCSIOModules, l => new SCSIOModuleCategoryPackage(new List<ISCSIOModuleCategoryCache>(l)), out value);
        }

        ServiceResult IBrowseService.GetSCSIDefineConfiguration(ProjectId projectId, AccessLibVersion accessLibVersion, SystemProjectId sysPjtId, StationName stationName, out ISCSIDefineConfigurationPackage value)
        {
            return SCSIDefineConfiguration(projectId, sysPjtId, stationName, out value);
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
            return ModulesReferringAlarmProfile(projectId, out value);
        }

        ServiceResult IBrowseService.GetAllMessagesReferringAlarmProfile(ProjectId projectId, out IDictionary<AlarmProfileId, IEnumerable<Browse.Relation.Cache.IAlarmProfileInfoForMessageCache>> value)
        {
            return MessagesReferringAlarmProfile(projectId, out value);
        }

        ServiceResult IBrowseService.GetLinkingModule(ProjectId projectId, ClassModuleId Id, out IEnumerable<ApplicationModuleId> value)
        {
            return LinkingModules(projectId, Id, out value);
        }

        ServiceResult IBrowseService.GetLinkingModulesFromShortcut(ProjectId projectId, ClassModuleId id, out IEnumerable<ApplicationModuleId> value)
        {
            return LinkingModulesFromShortcut(projectId, id, out value);
        }

        ServiceResult IBrowseService.GetLinkingChildModulesForGroupModule(ProjectId projectId, ClassModuleId id, out IEnumerable<ApplicationModuleId> value)
        {
            return LinkingChildModules(projectId, id, out value);
        }

        ServiceResult IBrowseService.GetLinkingGroupModules(ProjectId projectId, GroupClassModuleId groupClassModuleId, out IEnumerable<GroupApplicationModuleId> value)
        {
            return LinkingGroupModules(projectId, groupClassModuleId, out value);
        }

        ServiceResult IBrowseService.GetBindingDrawingModule(ProjectId projectId, IList<ApplicationModuleId> ids, out IDictionary<ApplicationModuleId, IBindingInfoCache> value)
        {
            return BindingDrawingModule(projectId, ids, out value);
        }

        ServiceResult IBrowseService.GetBoundModule(ProjectId projectId, SystemProjectId sysProjectId, StationName stnName, DrawingModuleName dmName, out IEnumerable<ApplicationModuleId> value)
        {
            return BoundModules(projectId, sysProjectId, stnName, dmName, out value);
        }

        ServiceResult IBrowseService.GetBoundModuleByStation(ProjectId projectId, SystemProjectId sysProjectId, StationName stnName, out IEnumerable<ApplicationModuleId> value)
        {
            return BoundModules(projectId, sysProjectId, stnName, null, out value);
        }

        ServiceResult IBrowseService.GetReferringModuleInRule(ProjectId projectId, LogicalGroupName logicalGroupName, IOTagName ioTagName, out IEnumerable<ApplicationModuleId> value)
        {
            return ModulesInRule(projectId, logicalGroupName, ioTagName, out value);
        }

        ServiceResult IBrowseService.GetLogicalGroupList(ProjectId projectId, out IEnumerable<LogicalGroupName> value)
        {
            return LogicalGroups(projectId, out value);
        }

        ServiceResult IBrowseService.GetInstantiationList(ProjectId projectId, out IEnumerable<IInstantiationEntry> value)
        {
            return Instantiations(projectId, null, out value);
        }

        ServiceResult IBrowseService.GetInstantiationListByLogicalGroupName(ProjectId projectId, LogicalGroupName logicalGroupName, out IEnumerable<IInstantiationEntry> value)
        {
            return Instantiations(projectId, logicalGroupName, out value);
        }

        ServiceResult IBrowseService.GetDefinedIOTagListForApp(ProjectId projectId, ApplicationModuleId id, out IEnumerable<IOTagName> value)
        {
            return DefinedIOTagsForApp(projectId, id, out value);
        }

        ServiceResult IBrowseService.GetDefinedIOTagListForClass(ProjectId projectId, ClassModuleId id, out IEnumerable<IOTagName> value)
        {
            return DefinedIOTagsForClass(projectId, id, out value);
        }

        ServiceResult IBrowseService.GetTotalTagsInModules(ProjectId projectId, IList<ApplicationModuleId> ids, out IDictionary<ApplicationModuleId, long> value)
        {
            return TotalTags(projectId, ids, out value);
        }

        ServiceResult IBrowseService.GetReferringTagNames(ProjectId projectId, SystemProjectId sysProjectId, StationName fcsId, ReferenceTagTypeDefinitions tagType, out List<string> value)
        {
            return ReferringTagNames(projectId, sysProjectId, fcsId, tagType, out value);
        }

        ServiceResult IBrowseService.GetReferringTagInfoList(ProjectId projectId, SystemProjectId systemProjectId, StationName stationName, ReferenceTagTypeDefinitions tagType, out IList<ReferenceTagInfo> value)
        {
            return ReferringTagInfos(projectId, systemProjectId, stationName, tagType, out value);
        }

        ServiceResult IBrowseService.GetModuleRevisionInfo(ProjectId projectId, AccessLibVersion accessLibVersion, ModuleRevisionInfoGetArgs revisionInfoGetArgs, out ModuleRevisionInfoContainer value)
        {
            return ModuleRevisions(projectId, revisionInfoGetArgs, out value);
        }

        ServiceResult IBrowseService.GetSequenceLibraryAssignments(ProjectId projectId, IEnumerable<Browse.System.SequenceLibraryNameTypePair> seqLibNameTypePairList, out IDictionary<Browse.System.SequenceLibraryNameTypePair, IEnumerable<Browse.Relation.Cache.SequenceLibraryAssignmentCache>> value)
        {
            return SequenceLibraryAssignments(projectId, seqLibNameTypePairList, out value);
        }

        ServiceResult IBrowseService.GetSafetyIOParameterProfileUpdateInfo(ProjectId projectId, IDictionary<IOParameterProfileId, IOParameterProfileModifiedToken> profileId2Token, out IIOParameterProfileUpdateInfoPackage value)
        {
            return SafetyIOParameterProfileUpdates(projectId, profileId2Token, out value);
        }

        ServiceResult IBrowseService.GetProcessIOSignalsRequiringModuleRuleExecution(ProjectId projectId, IEnumerable<Rpr> ioLists, out IDictionary<Rpr, IEnumerable<IOSignalId>> value)
        {
            return SignalsRequiringRule(projectId, ioLists, d => d.ProcessIOSignalsRequiringRule, out value);
        }

        ServiceResult IBrowseService.GetCommIOSignalsRequiringModuleRuleExecution(ProjectId projectId, IEnumerable<Rpr> ioLists, out IDictionary<Rpr, IEnumerable<IOSignalId>> value)
        {
            return SignalsRequiringRule(projectId, ioLists, d => d.CommIOSignalsRequiringRule, out value);
        }

        ServiceResult IBrowseService.ExistObsoleteSafetyIOParameterProfile(ProjectId projectID, string rsProject, string scs, out bool value)
        {
            return ObsoleteSafetyIOParameterProfile(projectID, rsProject, scs, out value);
        }

        ServiceResult IBrowseService.CanDeleteForApplicationFolder(ProjectId projectId, NodeId nodeId, out bool value)
        {
            return RightOn(projectId, ApplicationFolderPath(nodeId), s => s.HasDeleteRight, out value);
        }

        ServiceResult IBrowseService.CanDeleteForSystemProject(ProjectId projectId, SystemProjectId sysPjtId, out bool value)
        {
            return RightOn(projectId, SystemProjectPath(sysPjtId), s => s.HasDeleteRight, out value);
        }

        ServiceResult IBrowseService.CanDeleteForStation(ProjectId projectId, SystemProjectId sysPjtId, StationName stnName, out bool value)
        {
            return RightOn(projectId, StationPath(sysPjtId, stnName), s => s.HasDeleteRight, out value);
        }

        ServiceResult IBrowseService.GetAccessRightForStation(ProjectId projectId, SystemProjectId sysPjtId, StationName stnName, out INodeSecurity value)
        {
            return RightOn(projectId, StationPath(sysPjtId, stnName), s => (INodeSecurity)s, out value);
        }

        ServiceResult IBrowseService.GetAccessRightsForRprs(ProjectId projectId, IList<Rpr> rprs, out IDictionary<Rpr, INodeSecurity> value)
        {
            return RightsForRprs(projectId, rprs, out value);
        }

        ServiceResult IBrowseService.CanDeleteForRpr(ProjectId projectId, Rpr rpr, out bool value)
        {
            return RightOn(projectId, rpr.RelativePath, s => s.HasDeleteRight, out value);
        }

        ServiceResult IBrowseService.CanModifyForRpr(ProjectId projectId, Rpr rpr, out bool value)
        {
            return RightOn(projectId, rpr.RelativePath, s => s.HasWriteRight, out value);
        }

        ServiceResult IBrowseService.CanAddForRpr(ProjectId projectId, Rpr rpr, out bool value)
        {
            return RightOn(projectId, rpr.RelativePath, s => s.HasAddRight, out value);
        }

        ServiceResult IBrowseService.HasFullControl(ProjectId projectId, Rpr rpr, out bool value)
        {
            return RightOn(projectId, rpr.RelativePath, s => s.HasFullControl, out value);
        }
    }
}
