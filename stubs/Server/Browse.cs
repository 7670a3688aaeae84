// Stand-in for the engineering server (see EngineeringServer.cs): the Browse service's answers,
// from the project's browse content (ServerData.Browse.cs) and its repository.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.AccessControl;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.AccessControl.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.Package;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Package;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Common.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Common.Package;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document.Package;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack.Package;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Module;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package;
using Welbetor.IA.daltaRix.ChronusENG.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.StandIn
{
    public partial class EngineeringServer
    {
        static partial void AddBrowseEndpoint(ServiceHost host, Binding binding, Uri listenUri)
        {
            host.AddServiceEndpoint(typeof(IBrowseService), binding, "Browse", listenUri);
        }

        private static ServiceResult NotServed(string operation)
        {
            return ServiceResult.Error(ErrorCodeDetailServerAccessLib.AccessDenied, "The stand-in does not serve " + operation + ".");
        }

        // Selection shared by the operations of every area.

        /// <summary>Each key mapped to the item whose key it is (the default where the content holds none).</summary>
        private static IDictionary<TKey, TValue> ByKeys<TItem, TKey, TValue>(IEnumerable<TItem> items, IEnumerable<TKey> keys, Func<TItem, TKey> keyOf, Func<TItem, TValue> make)
        {
            var value = new Dictionary<TKey, TValue>();
            foreach (TKey key in (keys ?? new TKey[0]).Distinct())
            {
                TItem item = items.FirstOrDefault(i => Equals(keyOf(i), key));
                value[key] = Equals(item, default(TItem)) ? default(TValue) : make(item);
            }
            return value;
        }

        /// <summary>The items whose key is among the keys, in the content's order.</summary>
        private static List<TItem> WithKeys<TItem, TKey>(IEnumerable<TItem> items, IEnumerable<TKey> keys, Func<TItem, TKey> keyOf)
        {
            var wanted = new HashSet<TKey>(keys ?? new TKey[0]);
            return items.Where(i => wanted.Contains(keyOf(i))).ToList();
        }

        /// <summary>
        /// A name filter: '*' and '?' as wildcards over the whole name, else the name contains the
        /// text; case is ignored either way.
        /// </summary>
        private static bool NameMatches(string name, string filter)
        {
            if (name == null || string.IsNullOrEmpty(filter))
            {
                return name != null;
            }
            if (filter.IndexOfAny(new[] { '*', '?' }) < 0)
            {
                return name.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0;
            }
            string pattern = "^" + global::System.Text.RegularExpressions.Regex.Escape(filter).Replace(@"\*", ".*").Replace(@"\?", ".") + "$";
            return global::System.Text.RegularExpressions.Regex.IsMatch(name, pattern, global::System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

        /// <summary>The browse content opened and the answer selected from it.</summary>
        private static ServiceResult FromContent<T>(ProjectId projectId, Func<BrowseData, T> select, out T value)
        {
            value = default(T);
            BrowseData data;
            ServiceResult result = OpenBrowse(projectId, out data);
            if (result.Succeeded)
            {
                value = select(data);
            }
            return result;
        }

        /// <summary>The request's user and project checked; the project's browse content read.</summary>
        private static ServiceResult OpenBrowse(ProjectId projectId, out BrowseData data)
        {
            data = null;
            if (CurrentAccount() == null)
            {
                return NoAccountResult();
            }
            if (projectId == null || !Data.HasProject(projectId.Id))
            {
                return ServiceResult.Error(ErrorCodeDetailServerAccessLib.AccessDenied, "No such project.");
            }
            data = Data.ReadBrowse(projectId.Id);
            return new ServiceResult();
        }

        private static BrowseContentVersion Version(ProjectId projectId, string folder)
        {
            return Data.FolderVersion(projectId.Id, folder);
        }

        // Class modules

        private static ServiceResult ClassModules(ProjectId projectId, out IClassModuleInfoPackage value)
        {
            value = null;
            BrowseData data;
            ServiceResult result = OpenBrowse(projectId, out data);
            if (!result.Succeeded)
            {
                return result;
            }
            BrowseContentVersion version = Version(projectId, FolderStructureDefinition.CLASS_MODULES_FOLDER_PATH);
            value = new ClassModuleInfoPackage(data.ClassModules.Select(m => ClassModuleCache(m, version)).ToList(), version);
            return result;
        }

        private static IClassModuleInfoCache ClassModuleCache(ClassModuleMeta meta, BrowseContentVersion version)
        {
            return new ClassModuleInfoCache(meta, new ClassModuleName(meta.Name), version.Latest, new ControlLogicInfo(1));
        }

        private static ServiceResult ClassModuleByName(ProjectId projectId, ClassModuleName name, out IClassModuleInfoCache value)
        {
            value = null;
            BrowseData data;
            ServiceResult result = OpenBrowse(projectId, out data);
            if (!result.Succeeded)
            {
                return result;
            }
            ClassModuleMeta meta = data.ClassModules.FirstOrDefault(m => name != null && string.Equals(m.Name, name.Name, StringComparison.OrdinalIgnoreCase));
            if (meta == null)
            {
                return ServiceResult.Error(ErrorCodeDetailServerInternalBrowseService.NotFoundClassModule, "No class module " + (name == null ? null : name.Name) + ".");
            }
            value = ClassModuleCache(meta, Version(projectId, FolderStructureDefinition.CLASS_MODULES_FOLDER_PATH));
            return result;
        }

        private static ServiceResult ClassModulesByIds(ProjectId projectId, IEnumerable<ClassModuleId> ids, out IDictionary<ClassModuleId, IClassModuleInfoCache> value)
        {
            value = null;
            BrowseData data;
            ServiceResult result = OpenBrowse(projectId, out data);
            if (!result.Succeeded)
            {
                return result;
            }
            // An id the project does not hold (any more) maps to null.
            BrowseContentVersion version = Version(projectId, FolderStructureDefinition.CLASS_MODULES_FOLDER_PATH);
            value = new Dictionary<ClassModuleId, IClassModuleInfoCache>();
            foreach (ClassModuleId id in ids.Distinct())
            {
                ClassModuleMeta meta = data.ClassModules.FirstOrDefault(m => m.Id.Equals(id));
                value[id] = meta == null ? null : ClassModuleCache(meta, version);
            }
            return result;
        }

        private static ServiceResult ClassVersions(ProjectId projectId, IEnumerable<ClassModuleTreeType> types, out IDictionary<ClassModuleTreeType, BrowseContentVersion> value)
        {
            value = null;
            BrowseData data;
            ServiceResult result = OpenBrowse(projectId, out data);
            if (!result.Succeeded)
            {
                return result;
            }
            value = new Dictionary<ClassModuleTreeType, BrowseContentVersion>();
            foreach (ClassModuleTreeType type in types.Distinct())
            {
                value[type] = Version(projectId, type == ClassModuleTreeType.GroupModules
                    ? FolderStructureDefinition.CLASS_GROUP_MODULES_FOLDER_PATH
                    : FolderStructureDefinition.CLASS_MODULES_FOLDER_PATH);
            }
            return result;
        }

        // Application tree

        private static ServiceResult ApplicationChildren(ProjectId projectId, NodeId parent, out IApplicationNodeSetPackage value)
        {
            value = null;
            BrowseData data;
            ServiceResult result = OpenBrowse(projectId, out data);
            if (!result.Succeeded)
            {
                return result;
            }
            if (parent != null && !data.ApplicationFolders.Any(f => f.Id.Equals(parent)))
            {
                return ServiceResult.Error(ErrorCodeDetailServerInternalBrowseService.NotFoundApplicationNode, "No application folder " + parent + ".");
            }
            BrowseContentVersion version = Version(projectId, FolderStructureDefinition.APPLICATION_FOLDER_PATH);
            // A group application module's root folder comes as the group's node, not as a folder.
            var children = data.ApplicationFolders.Where(f => IsChildOf(f.Parent, parent)).ToList();
            var folders = children.Where(f => GroupOfRoot(data, f) == null)
                .Select(f => (IApplicationFolderNodeCache)FolderCache(data, f)).ToList();
            var groups = children.Select(f => GroupOfRoot(data, f)).Where(g => g != null)
                .Select(g => GroupNodeCache(data, g)).ToList();
            var modules = data.ApplicationModules.Where(m => IsChildOf(m.Parent, parent))
                .Select(m => ModuleCache(m, version)).ToList();
            value = new ApplicationNodeSetPackage(new ApplicationNodeSetCache(folders, modules, groups), version);
            return result;
        }

        private static bool IsChildOf(ApplicationItemParentMeta parentMeta, NodeId parent)
        {
            return parent == null ? parentMeta == null || parentMeta.Id == null : parentMeta != null && parent.Equals(parentMeta.Id);
        }

        private static ApplicationFolderNodeCache FolderCache(BrowseData data, ApplicationFolderMeta meta)
        {
            return new ApplicationFolderNodeCache(meta)
            {
                FullName = new ApplicationFolderName(meta.Name),
                HasChildren = data.ApplicationFolders.Any(f => IsChildOf(f.Parent, meta.Id)) || data.ApplicationModules.Any(m => IsChildOf(m.Parent, meta.Id)),
            };
        }

        private static IApplicationModuleNodeCache ModuleCache(ApplicationModuleMeta meta, BrowseContentVersion version)
        {
            return new ApplicationModuleNodeCache(meta, version.Latest, new ControlLogicInfo(1))
            {
                FullName = new ApplicationModuleName(string.Empty, meta.Name),
            };
        }

        private static ServiceResult ApplicationVersion(ProjectId projectId, out BrowseContentVersion value)
        {
            value = null;
            BrowseData data;
            ServiceResult result = OpenBrowse(projectId, out data);
            if (!result.Succeeded)
            {
                return result;
            }
            value = Version(projectId, FolderStructureDefinition.APPLICATION_FOLDER_PATH);
            return result;
        }

        private static ServiceResult ModulesByTag(ProjectId projectId, string tagName, out TagNameSearchResultCache value)
        {
            value = null;
            BrowseData data;
            ServiceResult result = OpenBrowse(projectId, out data);
            if (!result.Succeeded)
            {
                return result;
            }
            BrowseContentVersion version = Version(projectId, FolderStructureDefinition.APPLICATION_FOLDER_PATH);
            var ids = data.Tags.Where(t => string.Equals(t.Tag, tagName, StringComparison.OrdinalIgnoreCase)).Select(t => t.Module).ToList();
            value = new TagNameSearchResultCache(data.ApplicationModules.Where(m => ids.Contains(m.Id)).Select(m => ModuleCache(m, version)).ToList());
            return result;
        }

        // Common design data

        private static ServiceResult AlarmProfile(ProjectId projectId, out IAlarmProfileInfoPackage value)
        {
            value = null;
            BrowseData data;
            ServiceResult result = OpenBrowse(projectId, out data);
            if (!result.Succeeded)
            {
                return result;
            }
            value = new AlarmProfileInfoPackage(new AlarmProfileInfoCache(data.AlarmProfileName));
            return result;
        }

        // System projects, stations and IO lists

        private static ServiceResult VPProjects(ProjectId projectId, out ISystemProjectInfoPackage value)
        {
            value = null;
            BrowseData data;
            ServiceResult result = OpenBrowse(projectId, out data);
            if (!result.Succeeded)
            {
                return result;
            }
            value = new SystemProjectInfoPackage(data.SystemProjects.Cast<ISystemProjectInfoCache>().ToList(), Version(projectId, FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH));
            return result;
        }

        private static ServiceResult SystemProjectVersion(ProjectId projectId, SystemProjectType type, out BrowseContentVersion value)
        {
            value = null;
            BrowseData data;
            ServiceResult result = OpenBrowse(projectId, out data);
            if (!result.Succeeded)
            {
                return result;
            }
            if (type != SystemProjectType.VP && type != SystemProjectType.RS)
            {
                return NotServed("GetSysteProjectVersionByType(" + type + ")");
            }
            value = Version(projectId, type == SystemProjectType.VP ? FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH : FolderStructureDefinition.SYSTEM_RS_FOLDER_PATH);
            return result;
        }

        private static ServiceResult SystemProjectVersion(ProjectId projectId, SystemProjectId id, out BrowseContentVersion value)
        {
            value = null;
            BrowseData data;
            ServiceResult result = OpenSystemProject(projectId, id, out data);
            if (!result.Succeeded)
            {
                return result;
            }
            string folder = data.RSProjects.Any(p => p.Id.Equals(id)) ? FolderStructureDefinition.SYSTEM_RS_FOLDER_PATH : FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH;
            value = Version(projectId, PathExtension.Combine(folder, id.Id.ToString()));
            return result;
        }

        private static ServiceResult OpenSystemProject(ProjectId projectId, SystemProjectId id, out BrowseData data)
        {
            ServiceResult result = OpenBrowse(projectId, out data);
            if (result.Succeeded && !data.SystemProjects.Any(p => p.Id.Equals(id)) && !data.RSProjects.Any(p => p.Id.Equals(id)))
            {
                return ServiceResult.Error(ErrorCodeDetailServerInternalBrowseService.NotFoundSystemProject, "No system project " + id + ".");
            }
            return result;
        }

        private static ServiceResult Stations(ProjectId projectId, SystemProjectId id, out IStationInfoPackage value)
        {
            value = null;
            BrowseData data;
            ServiceResult result = OpenSystemProject(projectId, id, out data);
            if (!result.Succeeded)
            {
                return result;
            }
            value = new StationInfoPackage(data.Stations.Where(s => s.Project.Equals(id)).Select(s => (IStationInfoCache)s.Station).ToList());
            return result;
        }

        private static readonly IDictionary<IOListType, string> ioListFolders = new Dictionary<IOListType, string>
        {
            { IOListType.IOList, FolderStructureDefinition.IOLIST_IO_FOLDER_PATH },
            { IOListType.CommunicationDataList, FolderStructureDefinition.IOLIST_COMMDATA_FOLDER_PATH },
            { IOListType.SafetyIOList, FolderStructureDefinition.IOLIST_SAFETY_IO_FOLDER_PATH },
            { IOListType.SafetyCommDataList, FolderStructureDefinition.IOLIST_SAFETY_COMMDATA_FOLDER_PATH },
        };

        private static ServiceResult IOLists(ProjectId projectId, out IIOListInfoPackage value)
        {
            value = null;
            BrowseData data;
            ServiceResult result = OpenBrowse(projectId, out data);
            if (!result.Succeeded)
            {
                return result;
            }
            value = new IOListInfoPackage(data.IOLists.Cast<IIOListInfoCache>().ToList(), Version(projectId, ioListFolders[IOListType.IOList]));
            return result;
        }

        private static ServiceResult IOListVersion(ProjectId projectId, IOListType type, out BrowseContentVersion value)
        {
            value = null;
            BrowseData data;
            ServiceResult result = OpenBrowse(projectId, out data);
            if (!result.Succeeded)
            {
                return result;
            }
            if (!ioListFolders.ContainsKey(type))
            {
                return NotServed("GetIOListVersion(" + type + ")");
            }
            value = Version(projectId, ioListFolders[type]);
            return result;
        }

        // Documents

        private static ServiceResult FDSDocuments(ProjectId projectId, out IFDSDocumentInfoPackage value)
        {
            value = null;
            BrowseData data;
            ServiceResult result = OpenBrowse(projectId, out data);
            if (!result.Succeeded)
            {
                return result;
            }
            value = new FDSDocumentInfoPackage(data.FDSDocuments.Cast<IFDSDocumentInfoCache>().ToList());
            return result;
        }

        private static ServiceResult TemplateDocuments(ProjectId projectId, out ITemplateDocumentInfoPackage value)
        {
            value = null;
            BrowseData data;
            ServiceResult result = OpenBrowse(projectId, out data);
            if (!result.Succeeded)
            {
                return result;
            }
            value = new TemplateDocumentInfoPackage(data.Templates.Cast<ITemplateDocumentInfoCache>().ToList());
            return result;
        }

        // Relations

        private static ServiceResult LinkingModules(ProjectId projectId, ClassModuleId id, out IEnumerable<ApplicationModuleId> value)
        {
            return LinkingModules(projectId, id, m => m.Source != null && id.Equals(m.Source.Id), out value);
        }

        /// <summary>The application modules the class module's link holds (an unknown class module refused).</summary>
        private static ServiceResult LinkingModules(ProjectId projectId, ClassModuleId id, Func<ApplicationModuleMeta, bool> links, out IEnumerable<ApplicationModuleId> value)
        {
            value = null;
            BrowseData data;
            ServiceResult result = OpenBrowse(projectId, out data);
            if (!result.Succeeded)
            {
                return result;
            }
            if (!data.ClassModules.Any(m => m.Id.Equals(id)))
            {
                return ServiceResult.Error(ErrorCodeDetailServerInternalBrowseService.NotFoundClassModule, "No class module " + id + ".");
            }
            value = data.ApplicationModules.Where(links).Select(m => m.Id).ToList();
            return result;
        }

        // Modpacks

        private static ServiceResult ModpackCounts(ProjectId projectId, ModpackStatus status, FilteredByAssignment filter, out IModpackCountPackage value)
        {
            value = null;
            BrowseData data;
            ServiceResult result = OpenBrowse(projectId, out data);
            if (!result.Succeeded)
            {
                return result;
            }
            var counts = ModpackHolders(data, status, filter, CurrentAccount().Account).ToDictionary(h => h.Key, h => h.Value.Count);
            value = new ModpackCountPackage(Version(projectId, FolderStructureDefinition.MODPACKS_FOLDER_PATH), counts);
            return result;
        }

        private static ServiceResult NewModpackId(ProjectId projectId, out ModpackId value)
        {
            value = null;
            BrowseData data;
            ServiceResult result = OpenBrowse(projectId, out data);
            if (!result.Succeeded)
            {
                return result;
            }
            value = new ModpackId(Data.UpdateBrowse(projectId.Id, d =>
            {
                ulong highest = d.Modpacks.Select(m => { ulong n; return ulong.TryParse(m.ID, out n) ? n : 0; }).DefaultIfEmpty(0UL).Max();
                d.LastModpackId = Math.Max(d.LastModpackId, highest) + 1;
                return d.LastModpackId;
            }));
            return result;
        }

        // Access rights

        private static ServiceResult RightsForRprs(ProjectId projectId, IList<Rpr> rprs, out IDictionary<Rpr, INodeSecurity> value)
        {
            value = null;
            BrowseData data;
            ServiceResult result = OpenBrowse(projectId, out data);
            if (!result.Succeeded)
            {
                return result;
            }
            value = new Dictionary<Rpr, INodeSecurity>();
            foreach (Rpr rpr in rprs)
            {
                value[rpr] = new NodeSecurity(RightsAt(data, rpr.RelativePath));
            }
            return result;
        }

        /// <summary>The request's user's rights on a repository path.</summary>
        private static AccessRights RightsAt(BrowseData data, string path)
        {
            string user = CurrentAccount().Account;
            // The entry of the nearest folder holding the path decides; none grants nothing.
            AccessEntry entry = data.Rights
                .Where(e => string.Equals(e.User, user, StringComparison.OrdinalIgnoreCase) && Holds(e.Path, path))
                .OrderByDescending(e => e.Path.Length)
                .FirstOrDefault();
            return entry == null ? AccessRights.None : entry.Rights;
        }

        private static bool Holds(string folder, string path)
        {
            folder = folder.TrimEnd('\\');
            return string.Equals(folder, path, StringComparison.OrdinalIgnoreCase)
                || path.StartsWith(folder + "\\", StringComparison.OrdinalIgnoreCase);
        }
    }
}
