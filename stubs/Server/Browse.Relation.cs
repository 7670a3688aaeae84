// Stand-in for the engineering server (see EngineeringServer.cs): the Browse service's relation
// and access-right answers, from the project's browse content (ServerData.Browse.cs).
//   browse.xml (this area's lists)   the modules and the messages referring to alarm profiles, the
//                                    application modules' drawing-module bindings, the instantiation
//                                    list, the tags other stations refer to
// The rest comes from the lists every area shares: where-used from the application modules'
// links to class modules (source, shortcut, group parent), logical groups from the application
// modules, IO tags from Tags, access rights from Rights (RightsAt in Browse.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.ControlLogic;
using Welbetor.IA.daltaRix.ChronusENG.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.AccessControl;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.StandIn
{
    public partial class BrowseData
    {
        partial void InitRelationArea()
        {
            this.AlarmProfileModules = new List<AlarmProfileInfoCache>();
            this.AlarmProfileMessages = new List<AlarmProfileInfoForMessageCache>();
            this.Bindings = new List<ModuleBinding>();
            this.Instantiations = new List<InstantiationEntry>();
            this.ReferringTags = new List<ReferringTag>();
        }

        /// <summary>Per alarm profile, the class and application modules referring to it.</summary>
        [DataMember] public List<AlarmProfileInfoCache> AlarmProfileModules { get; set; }
        /// <summary>Per alarm profile, the stations whose messages refer to it.</summary>
        [DataMember] public List<AlarmProfileInfoForMessageCache> AlarmProfileMessages { get; set; }
        [DataMember] public List<ModuleBinding> Bindings { get; set; }
        [DataMember] public List<InstantiationEntry> Instantiations { get; set; }
        [DataMember] public List<ReferringTag> ReferringTags { get; set; }
    }

    /// <summary>An application module's binding to a drawing module of a station.</summary>
    [DataContract(Namespace = "")]
    public class ModuleBinding
    {
        [DataMember] public ApplicationModuleId Module { get; set; }
        [DataMember] public BindingInfoCache Binding { get; set; }
    }

    /// <summary>A tag of a station that other stations refer to.</summary>
    [DataContract(Namespace = "")]
    public class ReferringTag
    {
        [DataMember] public SystemProjectId Project { get; set; }
        [DataMember] public StationName Station { get; set; }
        [DataMember] public ReferenceTagTypeDefinitions TagType { get; set; }
        [DataMember] public ReferenceTagInfo Info { get; set; }
    }

    public partial class EngineeringServer
    {
        // Relations

        private static ServiceResult ModulesReferringAlarmProfile(ProjectId projectId, out IDictionary<AlarmProfileId, IEnumerable<IAlarmProfileInfoCache>> value)
        {
            return FromContent(projectId, d => (IDictionary<AlarmProfileId, IEnumerable<IAlarmProfileInfoCache>>)d.AlarmProfileModules
                .GroupBy(p => p.Id).ToDictionary(g => g.Key, g => (IEnumerable<IAlarmProfileInfoCache>)g.ToList<IAlarmProfileInfoCache>()), out value);
        }

        private static ServiceResult MessagesReferringAlarmProfile(ProjectId projectId, out IDictionary<AlarmProfileId, IEnumerable<IAlarmProfileInfoForMessageCache>> value)
        {
            return FromContent(projectId, d => (IDictionary<AlarmProfileId, IEnumerable<IAlarmProfileInfoForMessageCache>>)d.AlarmProfileMessages
                .GroupBy(p => p.Id).ToDictionary(g => g.Key, g => (IEnumerable<IAlarmProfileInfoForMessageCache>)g.ToList<IAlarmProfileInfoForMessageCache>()), out value);
        }

        private static ServiceResult LinkingModulesFromShortcut(ProjectId projectId, ClassModuleId id, out IEnumerable<ApplicationModuleId> value)
        {
            return LinkingModules(projectId, id, m => m.SourceShortcut != null && id.Equals(m.SourceShortcut.Id), out value);
        }

        /// <summary>The modules made from the class module inside group modules.</summary>
        private static ServiceResult LinkingChildModules(ProjectId projectId, ClassModuleId id, out IEnumerable<ApplicationModuleId> value)
        {
            return LinkingModules(projectId, id, m => m.IsGroupModuleChild && m.Source != null && id.Equals(m.Source.Id), out value);
        }

        /// <summary>The group modules whose children were made from the group class module's class modules.</summary>
        private static ServiceResult LinkingGroupModules(ProjectId projectId, GroupClassModuleId id, out IEnumerable<GroupApplicationModuleId> value)
        {
            return FromContent(projectId, d =>
            {
                var members = d.ClassModules.Where(c => c.GroupModuleParent != null && id.Equals(c.GroupModuleParent.Id)).Select(c => c.Id).ToList();
                return (IEnumerable<GroupApplicationModuleId>)d.ApplicationModules
                    .Where(m => m.GroupModuleParent != null && m.Source != null && members.Contains(m.Source.Id))
                    .Select(m => m.GroupModuleParent.Id).Distinct().ToList();
            }, out value);
        }

        private static ServiceResult BindingDrawingModule(ProjectId projectId, IList<ApplicationModuleId> ids, out IDictionary<ApplicationModuleId, IBindingInfoCache> value)
        {
            return FromContent(projectId, d => ByKeys(d.Bindings, ids, b => b.Module, b => (IBindingInfoCache)b.Binding), out value);
        }

        /// <summary>The modules bound to the station's drawing module (any of its drawing modules where none is named).</summary>
        private static ServiceResult BoundModules(ProjectId projectId, SystemProjectId project, StationName station, DrawingModuleName drawing, out IEnumerable<ApplicationModuleId> value)
        {
            return FromContent(projectId, d => (IEnumerable<ApplicationModuleId>)d.Bindings
                .Where(b => project.Equals(b.Binding.VPProjectId) && station.Equals(b.Binding.StationName)
                    && (drawing == null || b.Binding.DrawingModule != null && drawing.Equals(b.Binding.DrawingModule.Name)))
                .Select(b => b.Module).Distinct().ToList(), out value);
        }

        /// <summary>The application modules an instantiation of the logical group's IO tag made.</summary>
        private static ServiceResult ModulesInRule(ProjectId projectId, LogicalGroupName group, IOTagName tag, out IEnumerable<ApplicationModuleId> value)
        {
            return FromContent(projectId, d =>
            {
                var names = d.Instantiations.Where(e => group.Equals(e.LogicalGroupName) && tag.Equals(e.IOTagInIOList) && e.Application != null)
                    .Select(e => e.Application.Name).ToList();
                return (IEnumerable<ApplicationModuleId>)d.ApplicationModules.Where(m => names.Contains(m.Name)).Select(m => m.Id).ToList();
            }, out value);
        }

        private static ServiceResult LogicalGroups(ProjectId projectId, out IEnumerable<LogicalGroupName> value)
        {
            return FromContent(projectId, d => (IEnumerable<LogicalGroupName>)d.ApplicationModules.Where(m => m.GroupName != null).Select(m => m.GroupName).Distinct().ToList(), out value);
        }

        /// <summary>The instantiation list, of one logical group where one is named.</summary>
        private static ServiceResult Instantiations(ProjectId projectId, LogicalGroupName group, out IEnumerable<IInstantiationEntry> value)
        {
            return FromContent(projectId, d => (IEnumerable<IInstantiationEntry>)d.Instantiations
                .Where(e => group == null || group.Equals(e.LogicalGroupName)).ToList<IInstantiationEntry>(), out value);
        }

        /// <summary>The IO tags the application modules define.</summary>
        private static ServiceResult DefinedIOTags(ProjectId projectId, Func<BrowseData, IEnumerable<ApplicationModuleId>> modules, out IEnumerable<IOTagName> value)
        {
            return FromContent(projectId, d => (IEnumerable<IOTagName>)WithKeys(d.Tags, modules(d), t => t.Module).Select(t => new IOTagName(t.Tag)).Distinct().ToList(), out value);
        }

        private static ServiceResult DefinedIOTagsForApp(ProjectId projectId, ApplicationModuleId id, out IEnumerable<IOTagName> value)
        {
            return DefinedIOTags(projectId, d => new[] { id }, out value);
        }

        /// <summary>The IO tags of the application modules made from the class module.</summary>
        private static ServiceResult DefinedIOTagsForClass(ProjectId projectId, ClassModuleId id, out IEnumerable<IOTagName> value)
        {
            return DefinedIOTags(projectId, d => d.ApplicationModules.Where(m => m.Source != null && id.Equals(m.Source.Id)).Select(m => m.Id), out value);
        }

        private static ServiceResult TotalTags(ProjectId projectId, IList<ApplicationModuleId> ids, out IDictionary<ApplicationModuleId, long> value)
        {
            return FromContent(projectId, d => (IDictionary<ApplicationModuleId, long>)ids.Distinct().ToDictionary(id => id, id => (long)d.Tags.Count(t => id.Equals(t.Module))), out value);
        }

        /// <summary>The station's tags of the kind that other stations refer to.</summary>
        private static ServiceResult ReferringTagInfos(ProjectId projectId, SystemProjectId project, StationName station, ReferenceTagTypeDefinitions type, out IList<ReferenceTagInfo> value)
        {
            return FromContent(projectId, d => (IList<ReferenceTagInfo>)d.ReferringTags
                .Where(r => project.Equals(r.Project) && station.Equals(r.Station) && r.TagType == type).Select(r => r.Info).ToList(), out value);
        }

        private static ServiceResult ReferringTagNames(ProjectId projectId, SystemProjectId project, StationName station, ReferenceTagTypeDefinitions type, out List<string> value)
        {
            IList<ReferenceTagInfo> infos;
            ServiceResult result = ReferringTagInfos(projectId, project, station, type, out infos);
            value = result.Succeeded ? infos.Select(i => i.TagName).ToList() : null;
            return result;
        }

        /// <summary>
        /// Each module's revision, the last change of its area's folder as for its node; a module
        /// the content does not hold maps to null. Drawing modules are those of the bindings.
        /// </summary>
        private static ServiceResult ModuleRevisions(ProjectId projectId, ModuleRevisionInfoGetArgs args, out ModuleRevisionInfoContainer value)
        {
            return FromContent(projectId, d =>
            {
                var classes = new RevisionInfo(Version(projectId, FolderStructureDefinition.CLASS_MODULES_FOLDER_PATH).Latest);
                var applications = new RevisionInfo(Version(projectId, FolderStructureDefinition.APPLICATION_FOLDER_PATH).Latest);
                var drawings = new RevisionInfo(Version(projectId, FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH).Latest);
                return new ModuleRevisionInfoContainer(
                    ByKeys(d.ClassModules, args.ClassModuleIds, m => m.Id, m => classes),
                    ByKeys(d.ApplicationModules, args.ApplicationModuleIds, m => m.Id, m => applications),
                    ByKeys(d.Bindings.Select(b => b.Binding.DrawingModule).Where(m => m != null), args.DrawingModuleIds, m => m.Id, m => drawings));
            }, out value);
        }

        // Access rights: the request's user's rights on the item's repository folder.

        private static ServiceResult RightOn<T>(ProjectId projectId, string path, Func<NodeSecurity, T> pick, out T value)
        {
            return FromContent(projectId, d => pick(new NodeSecurity(RightsAt(d, path))), out value);
        }

        private static string ApplicationFolderPath(NodeId id)
        {
            return PathExtension.Combine(FolderStructureDefinition.NODES_FOLDER_PATH, id.ToString().Substring(0, 2), id.ToString());
        }

        private static string SystemProjectPath(SystemProjectId id)
        {
            return PathExtension.Combine(FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH, id.ToString());
        }

        private static string StationPath(SystemProjectId id, StationName station)
        {
            return PathCreator.DesignSystem.Folder.CreateVPStationFolderPath(id, station).RelativePath;
        }
    }
}
