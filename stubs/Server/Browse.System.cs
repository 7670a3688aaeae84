// Stand-in for the engineering server (see EngineeringServer.cs): the Browse service's system
// answers: the lists, RS projects, the content of system projects and of their stations,
// the safety IO parameter profiles and the searches, from the project's browse content.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation.Package;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.StandIn
{
    public partial class BrowseData
    {
        partial void InitSystemArea()
        {
            this.CILists = new List<CIListInfoCache>();
            this.CommDataLists = new List<CommDataListInfoCache>();
            this.SafetyIOLists = new List<SafetyIOListInfoCache>();
            this.SafetyCommDataLists = new List<SafetyCommDataListInfoCache>();
            this.SafetyIOParameterProfileUpdates = new List<IOParameterProfileUpdateInfoCache>();
            this.ProcessIOSignalsRequiringRule = new Dictionary<Rpr, List<IOSignalId>>();
            this.CommIOSignalsRequiringRule = new Dictionary<Rpr, List<IOSignalId>>();
            this.ColumnValues = new List<SystemColumnValue>();
            this.RSProjects = new List<RSSystemProjectInfoCache>();
            this.RSStations = new List<SystemItem<RSStationInfoCache>>();
            this.VPProjectCommons = new List<SystemItem<VPProjectCommonInfoCache>>();
            this.VPProjectBatches = new List<SystemItem<VPProjectBatchInfoCache>>();
            this.FCSBindings = new List<SystemItem<FCSSystemBindingInfoCache>>();
            this.FCSDrawingSheetProperties = new List<SystemItem<FCSDrawingSheetPropertyInfoCache>>();
            this.FCSIOModules = new List<SystemItem<FCSIOModuleCategoryCache>>();
            this.FCSSwitches = new List<SystemItem<FCSSwitchInfoCache>>();
            this.FCSMessages = new List<SystemItem<FCSMessageInfoCache>>();
            this.FCSDrawings = new List<SystemItem<FCSDrawingInfoCache>>();
            this.FCSCommIOs = new List<SystemItem<FCSCommIOInfoCache>>();
            this.FCSSequenceLibraries = new List<SystemItem<SequenceLibraryInfoCache>>();
            this.HISTrends = new List<SystemItem<HISTrendInfoCache>>();
            this.HISGraphics = new List<SystemItem<HISGraphicInfoCache>>();
            this.SCSCommIOs = new List<SystemItem<SCSCommIOInfoCache>>();
            this.SCSIOModules = new List<SystemItem<SCSIOModuleCategoryCache>>();
            this.SCSIDefineConfigurations = new List<SystemItem<SCSIDefineConfigurationCache>>();
            this.SCSIDefineOutputConfigurations = new List<SystemItem<SCSIDefineOutputConfigurationCache>>();
        }

        [DataMember] public List<CIListInfoCache> CILists { get; set; }
        [DataMember] public List<CommDataListInfoCache> CommDataLists { get; set; }
        [DataMember] public List<SafetyIOListInfoCache> SafetyIOLists { get; set; }
        [DataMember] public List<SafetyCommDataListInfoCache> SafetyCommDataLists { get; set; }
        /// <summary>The project's safety IO parameter profile (none: not found).</summary>
        [DataMember] public SafetyIOParameterProfileCache SafetyIOParameterProfile { get; set; }
        /// <summary>Each profile's last change and its obsolete signals.</summary>
        [DataMember] public List<IOParameterProfileUpdateInfoCache> SafetyIOParameterProfileUpdates { get; set; }
        /// <summary>The signals of an IO list (comm data list) whose module rules must run again.</summary>
        [DataMember] public Dictionary<Rpr, List<IOSignalId>> ProcessIOSignalsRequiringRule { get; set; }
        [DataMember] public Dictionary<Rpr, List<IOSignalId>> CommIOSignalsRequiringRule { get; set; }
        /// <summary>The values of the lists' columns and where each is.</summary>
        [DataMember] public List<SystemColumnValue> ColumnValues { get; set; }
        /// <summary>The RS projects; each has its folder under Data\Design\System\RS\&lt;id&gt;.</summary>
        [DataMember] public List<RSSystemProjectInfoCache> RSProjects { get; set; }
        [DataMember] public List<SystemItem<RSStationInfoCache>> RSStations { get; set; }
        [DataMember] public List<SystemItem<VPProjectCommonInfoCache>> VPProjectCommons { get; set; }
        [DataMember] public List<SystemItem<VPProjectBatchInfoCache>> VPProjectBatches { get; set; }
        [DataMember] public List<SystemItem<FCSSystemBindingInfoCache>> FCSBindings { get; set; }
        [DataMember] public List<SystemItem<FCSDrawingSheetPropertyInfoCache>> FCSDrawingSheetProperties { get; set; }
        [DataMember] public List<SystemItem<FCSIOModuleCategoryCache>> FCSIOModules { get; set; }
        [DataMember] public List<SystemItem<FCSSwitchInfoCache>> FCSSwitches { get; set; }
        [DataMember] public List<SystemItem<FCSMessageInfoCache>> FCSMessages { get; set; }
        [DataMember] public List<SystemItem<FCSDrawingInfoCache>> FCSDrawings { get; set; }
        [DataMember] public List<SystemItem<FCSCommIOInfoCache>> FCSCommIOs { get; set; }
        [DataMember] public List<SystemItem<SequenceLibraryInfoCache>> FCSSequenceLibraries { get; set; }
        [DataMember] public List<SystemItem<HISTrendInfoCache>> HISTrends { get; set; }
        [DataMember] public List<SystemItem<HISGraphicInfoCache>> HISGraphics { get; set; }
        [DataMember] public List<SystemItem<SCSCommIOInfoCache>> SCSCommIOs { get; set; }
        [DataMember] public List<SystemItem<SCSIOModuleCategoryCache>> SCSIOModules { get; set; }
        [DataMember] public List<SystemItem<SCSIDefineConfigurationCache>> SCSIDefineConfigurations { get; set; }
        [DataMember] public List<SystemItem<SCSIDefineOutputConfigurationCache>> SCSIDefineOutputConfigurations { get; set; }
    }

    /// <summary>An item of a system project's station, or of the project itself (no station).</summary>
    [DataContract(Namespace = "", Name = "SystemItemOf{0}")]
    public class SystemItem<T>
    {
        [DataMember] public SystemProjectId Project { get; set; }
        [DataMember] public StationName Station { get; set; }
        [DataMember] public T Item { get; set; }
    }

    /// <summary>A value in a column of the lists, and the place that holds it.</summary>
    [DataContract(Namespace = "")]
    public class SystemColumnValue
    {
        [DataMember] public SearchByColumnValueTarget Target { get; set; }
        [DataMember] public string Value { get; set; }
        [DataMember] public SystemNameSearchResult Place { get; set; }
    }

    public partial class EngineeringServer
    {
        /// <summary>
        /// The items a list holds for a system project's station (null: for the project itself),
        /// packed; a system project the content does not hold is refused.
        /// </summary>
        private static ServiceResult OfSystemProject<TItem, TValue>(ProjectId projectId, SystemProjectId id, StationName station,
            Func<BrowseData, IEnumerable<SystemItem<TItem>>> list, Func<List<TItem>, TValue> pack, out TValue value)
        {
            value = default(TValue);
            BrowseData data;
            ServiceResult result = OpenSystemProject(projectId, id, out data);
            if (result.Succeeded)
            {
                value = pack(list(data).Where(i => Equals(i.Project, id) && Equals(i.Station, station)).Select(i => i.Item).ToList());
            }
            return result;
        }

        // Lists of the project

        private static ServiceResult CILists(ProjectId projectId, CIListType types, out ICIListInfoPackage value)
        {
            return FromContent(projectId, d => new CIListInfoPackage(d.CILists.Where(l => (l.Type & types) != 0).ToList<ICIListInfoCache>()), out value);
        }

        // Safety IO parameter profiles

        private static ServiceResult SafetyIOParameterProfile(ProjectId projectId, out ISafetyIOParameterProfilePackage value)
        {
            ServiceResult result = FromContent(projectId, d => d.SafetyIOParameterProfile == null ? null : new SafetyIOParameterProfilePackage(d.SafetyIOParameterProfile), out value);
            return result.Succeeded && value == null ? ServiceResult.Error(ErrorCodeDetailServerInternalBrowseService.NotFoundDocument, "No safety IO parameter profile.") : result;
        }

        /// <summary>The profiles asked for that changed since the caller's token.</summary>
        private static ServiceResult SafetyIOParameterProfileUpdates(ProjectId projectId, IDictionary<IOParameterProfileId, IOParameterProfileModifiedToken> tokens, out IIOParameterProfileUpdateInfoPackage value)
        {
            return FromContent(projectId, d => new IOParameterProfileUpdateInfoPackage(d.SafetyIOParameterProfileUpdates
                .Where(p => tokens.ContainsKey(p.Id) && !Equals(tokens[p.Id], p.LastModifiedToken)).ToList<IIOParameterProfileUpdateInfoCache>()), out value);
        }

        /// <summary>Whether the profile of an RS project's station holds obsolete signals.</summary>
        private static ServiceResult ObsoleteSafetyIOParameterProfile(ProjectId projectId, string rsProject, string scs, out bool value)
        {
            return FromContent(projectId, d => d.SafetyIOParameterProfileUpdates.Any(p => p.ProjectName != null && p.ProjectName.Name == rsProject
                && p.StationName != null && p.StationName.Name == scs && p.ObsoleteIOSignals != null && p.ObsoleteIOSignals.Values.Any(s => s.Any())), out value);
        }

        private static ServiceResult SignalsRequiringRule(ProjectId projectId, IEnumerable<Rpr> ioLists, Func<BrowseData, Dictionary<Rpr, List<IOSignalId>>> signals, out IDictionary<Rpr, IEnumerable<IOSignalId>> value)
        {
            return FromContent(projectId, d => (IDictionary<Rpr, IEnumerable<IOSignalId>>)ioLists.Distinct().ToDictionary(
                r => r, r => signals(d).ContainsKey(r) ? signals(d)[r] : Enumerable.Empty<IOSignalId>()), out value);
        }

        // Searches

        private static ServiceResult SearchSystem(ProjectId projectId, string text, out SystemNameSearchResultCollection value)
        {
            return FromContent(projectId, d => new SystemNameSearchResultCollection(NamesFound(d, text)), out value);
        }

        /// <summary>The lists, system projects and stations whose name matches.</summary>
        private static IList<SystemNameSearchResult> NamesFound(BrowseData data, string text)
        {
            var found = new List<SystemNameSearchResult>();
            found.AddRange(data.IOLists.Where(l => NameMatches(l.Name, text)).Select(l => new SystemNameSearchResult(SystemNameSearchResultType.IOList, l.Id, l.Name, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null)));
            found.AddRange(data.CommDataLists.Where(l => NameMatches(l.Name, text)).Select(l => new SystemNameSearchResult(SystemNameSearchResultType.CommDataList, null, null, l.Id, l.Name, null, null, null, null, null, null, null, null, null, null, null, null, null)));
            found.AddRange(data.SafetyIOLists.Where(l => NameMatches(l.Name, text)).Select(l => new SystemNameSearchResult(SystemNameSearchResultType.SafetyIOList, null, null, null, null, l.Id, l.Name, null, null, null, null, null, null, null, null, null, null, null)));
            found.AddRange(data.SafetyCommDataLists.Where(l => NameMatches(l.Name, text)).Select(l => new SystemNameSearchResult(SystemNameSearchResultType.SafetyCommDataList, null, null, null, null, null, null, l.Id, l.Name, null, null, null, null, null, null, null, null, null)));
            var projects = data.SystemProjects.Select(p => new { p.Id, p.Name }).Concat(data.RSProjects.Select(p => new { p.Id, p.Name })).ToList();
            var stations = data.Stations.Select(s => new { s.Project, s.Station.Name }).Concat(data.RSStations.Select(s => new { s.Project, s.Item.Name }));
            found.AddRange(projects.Where(p => NameMatches(p.Name.Name, text)).Select(p => SystemPlace(SystemNameSearchResultType.SystemProject, p.Id, p.Name, null)));
            found.AddRange(stations.Where(s => NameMatches(s.Name.Name, text)).Select(s => SystemPlace(SystemNameSearchResultType.Station, s.Project, projects.Where(p => p.Id.Equals(s.Project)).Select(p => p.Name).FirstOrDefault(), s.Name)));
            return found;
        }

        private static SystemNameSearchResult SystemPlace(SystemNameSearchResultType type, SystemProjectId id, SystemProjectName name, StationName station)
        {
            return new SystemNameSearchResult(type, null, null, null, null, null, null, null, null, id, name, station, null, null, null, null, null, null);
        }

        /// <summary>For each target, the places of the values in its column that match the text.</summary>
        private static ServiceResult SearchColumns(ProjectId projectId, IEnumerable<SearchByColumnValueTarget> targets, string text, out IDictionary<SearchByColumnValueTarget, SystemNameSearchResultCollection> value)
        {
            return FromContent(projectId, d => (IDictionary<SearchByColumnValueTarget, SystemNameSearchResultCollection>)targets.Distinct().ToDictionary(t => t, t => new SystemNameSearchResultCollection(
                d.ColumnValues.Where(c => t.Equals(c.Target) && NameMatches(c.Value, text)).Select(c => c.Place).ToList())), out value);
        }

        // System projects and their stations

        private static ServiceResult VPProjectCommon(ProjectId projectId, SystemProjectId id, out IVPProjectCommonInfoPackage value)
        {
            return OfSystemProject(projectId, id, null, d => d.VPProjectCommons, l => new VPProjectCommonInfoPackage(l.FirstOrDefault()), out value);
        }

        private static ServiceResult VPProjectBatch(ProjectId projectId, SystemProjectId id, out IVPProjectBatchInfoPackage value)
        {
            return OfSystemProject(projectId, id, null, d => d.VPProjectBatches, l => new VPProjectBatchInfoPackage(l.FirstOrDefault()), out value);
        }

        /// <summary>The stations of a VP project of one category.</summary>
        private static ServiceResult Stations(ProjectId projectId, SystemProjectId id, VPProjectStationCategory category, out IStationInfoPackage value)
        {
            ServiceResult result = Stations(projectId, id, out value);
            if (result.Succeeded)
            {
                value = new StationInfoPackage(value.StationInfoCaches.Where(s => s.Category == category).ToList());
            }
            return result;
        }

        private static ServiceResult FCSBindings(ProjectId projectId, SystemProjectId id, StationName station, out IFCSBindingInfoPackage value)
        {
            IFCSDrawingSheetPropertyInfoCache sheet;
            ServiceResult result = OfSystemProject(projectId, id, station, d => d.FCSDrawingSheetProperties, l => (IFCSDrawingSheetPropertyInfoCache)l.FirstOrDefault(), out sheet);
            value = null;
            return result.Succeeded ? OfSystemProject(projectId, id, station, d => d.FCSBindings, l => new FCSBindingInfoPackage(l.FirstOrDefault(), sheet), out value) : result;
        }

        private static ServiceResult FCSSequenceLibraries(ProjectId projectId, SystemProjectId id, StationName station, IEnumerable<SequenceLibraryType> types, out SequenceLibraryInfoCollectionCache value)
        {
            return OfSystemProject(projectId, id, station, d => d.FCSSequenceLibraries, l => new SequenceLibraryInfoCollectionCache(l.Where(s => types.Contains(s.Meta.Type)).ToList()), out value);
        }

        /// <summary>A station's IDefine configurations with its output configuration, which it must have.</summary>
        private static ServiceResult SCSIDefineConfiguration(ProjectId projectId, SystemProjectId id, StationName station, out ISCSIDefineConfigurationPackage value)
        {
            SCSIDefineOutputConfigurationCache output;
            ServiceResult result = OfSystemProject(projectId, id, station, d => d.SCSIDefineOutputConfigurations, l => l.FirstOrDefault(), out output);
            value = null;
            if (result.Succeeded && output == null)
            {
                return ServiceResult.Error(ErrorCodeDetailServerInternalBrowseService.NotFoundSystemStation, "No IDefine configuration of station " + station + ".");
            }
            return result.Succeeded ? OfSystemProject(projectId, id, station, d => d.SCSIDefineConfigurations,
                l => new SCSIDefineConfigurationPackage(l.ToDictionary(c => c.Type, c => (ISCSIDefineConfigurationCache)c), output), out value) : result;
        }
    }
}
