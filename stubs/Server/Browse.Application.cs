// Stand-in for the engineering server (see EngineeringServer.cs): the Browse service's application
// answers beyond the tree and the tag search (Browse.cs), from the application folders and modules
// of the project's browse content (ServerData.Browse.cs) and the application lists below.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Module;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.StandIn
{
    public partial class BrowseData
    {
        partial void InitApplicationArea()
        {
            this.GroupApplicationModules = new List<GroupApplicationModuleMeta>();
            this.GroupModuleAllocations = new List<ModuleAllocationInfo>();
            this.ApplicationFunctionBlocks = new List<ApplicationFunctionBlock>();
        }

        /// <summary>
        /// The group application modules; a group's root folder is the application folder marked
        /// IsGroupModuleRootFolder whose GroupModuleParent is the group, its modules those whose
        /// GroupModuleParent it is.
        /// </summary>
        [DataMember] public List<GroupApplicationModuleMeta> GroupApplicationModules { get; set; }
        /// <summary>Where each group application module's modules are allocated.</summary>
        [DataMember] public List<ModuleAllocationInfo> GroupModuleAllocations { get; set; }
        /// <summary>The function block types each application module's logic uses.</summary>
        [DataMember] public List<ApplicationFunctionBlock> ApplicationFunctionBlocks { get; set; }
    }

    [DataContract(Namespace = "")]
    public class ApplicationFunctionBlock
    {
        [DataMember] public ApplicationModuleId Module { get; set; }
        [DataMember] public string Type { get; set; }
    }

    public partial class EngineeringServer
    {
        /// <summary>
        /// An application answer from the project's browse content and the application version; a
        /// folder given must be in the content.
        /// </summary>
        private static ServiceResult ApplicationAnswer<T>(ProjectId projectId, NodeId folder, out T value, Func<BrowseData, BrowseContentVersion, T> answer)
        {
            value = default(T);
            BrowseData data;
            ServiceResult result = OpenBrowse(projectId, out data);
            if (!result.Succeeded)
            {
                return result;
            }
            if (folder != null && !data.ApplicationFolders.Any(f => f.Id.Equals(folder)))
            {
                return ServiceResult.Error(ErrorCodeDetailServerInternalBrowseService.NotFoundApplicationNode, "No application folder " + folder + ".");
            }
            value = answer(data, Version(projectId, FolderStructureDefinition.APPLICATION_FOLDER_PATH));
            return result;
        }

        /// <summary>The folders under a folder, at any depth.</summary>
        private static List<ApplicationFolderMeta> FoldersUnder(BrowseData data, NodeId folder)
        {
            var under = new List<ApplicationFolderMeta>();
            var parents = new Queue<NodeId>(new[] { folder });
            while (parents.Count > 0)
            {
                NodeId parent = parents.Dequeue();
                foreach (ApplicationFolderMeta child in data.ApplicationFolders.Where(f => IsChildOf(f.Parent, parent)))
                {
                    under.Add(child);
                    parents.Enqueue(child.Id);
                }
            }
            return under;
        }

        /// <summary>The modules in a folder or in the folders under it.</summary>
        private static IEnumerable<ApplicationModuleId> ModulesUnder(BrowseData data, NodeId folder)
        {
            var folders = new HashSet<NodeId>(FoldersUnder(data, folder).Select(f => f.Id)) { folder };
            return data.ApplicationModules.Where(m => m.Parent != null && folders.Contains(m.Parent.Id)).Select(m => m.Id).ToList();
        }

        /// <summary>The folder's name after its parents' names, '\' separated.</summary>
        private static string HierarchyPath(BrowseData data, ApplicationFolderMeta folder)
        {
            ApplicationFolderMeta parent = folder.Parent == null ? null : data.ApplicationFolders.FirstOrDefault(f => f.Id.Equals(folder.Parent.Id));
            return parent == null ? folder.Name : HierarchyPath(data, parent) + "\\" + folder.Name;
        }

        private static ServiceResult AllApplicationModules(ProjectId projectId, NodeId folder, out IEnumerable<ApplicationModuleId> value)
        {
            return ApplicationAnswer(projectId, folder, out value, (d, v) => folder == null ? d.ApplicationModules.Select(m => m.Id).ToList() : ModulesUnder(d, folder));
        }

        private static ServiceResult AllApplicationModules(ProjectId projectId, IEnumerable<NodeId> folders, out IDictionary<NodeId, IEnumerable<ApplicationModuleId>> value)
        {
            return ApplicationAnswer(projectId, null, out value, (d, v) => ByKeys(d.ApplicationFolders, folders, f => f.Id, f => ModulesUnder(d, f.Id)));
        }

        private static ServiceResult AllApplicationFolders(ProjectId projectId, NodeId folder, out IEnumerable<IApplicationFolderNodeCache> value)
        {
            return ApplicationAnswer(projectId, folder, out value, (d, v) => FoldersUnder(d, folder).Select(f => (IApplicationFolderNodeCache)FolderCache(d, f)).ToList());
        }

        private static ServiceResult ApplicationModulesByIds(ProjectId projectId, IEnumerable<ApplicationModuleId> ids, out IDictionary<ApplicationModuleId, IApplicationModuleNodeCache> value)
        {
            return ApplicationAnswer(projectId, null, out value, (d, v) => ByKeys(d.ApplicationModules, ids, m => m.Id, m => ModuleCache(m, v)));
        }

        private static ServiceResult ApplicationModulesByNames(ProjectId projectId, IEnumerable<ApplicationModuleName> names, out IDictionary<ApplicationModuleName, IApplicationModuleNodeCache> value)
        {
            // A module's name as ModuleCache gives it.
            return ApplicationAnswer(projectId, null, out value, (d, v) => ByKeys(d.ApplicationModules, names, m => new ApplicationModuleName(string.Empty, m.Name), m => ModuleCache(m, v)));
        }

        private static ServiceResult ApplicationFoldersByIds(ProjectId projectId, IEnumerable<NodeId> ids, out IDictionary<NodeId, IApplicationFolderNodeCache> value)
        {
            return ApplicationAnswer(projectId, null, out value, (d, v) => ByKeys(d.ApplicationFolders, ids, f => f.Id, f => (IApplicationFolderNodeCache)FolderCache(d, f)));
        }

        private static ServiceResult ApplicationFoldersByPaths(ProjectId projectId, IEnumerable<string> paths, out IDictionary<string, IApplicationFolderNodeCache> value)
        {
            return ApplicationAnswer(projectId, null, out value, (d, v) => ByKeys(d.ApplicationFolders, paths, f => HierarchyPath(d, f), f => (IApplicationFolderNodeCache)FolderCache(d, f)));
        }

        private static ServiceResult ApplicationByName(ProjectId projectId, string filter, out ApplicationNameSearchResultCacheCollection value)
        {
            return ApplicationAnswer(projectId, null, out value, (d, v) =>
            {
                var found = new ApplicationNameSearchResultCacheCollection();
                foreach (ApplicationFolderMeta folder in d.ApplicationFolders.Where(f => NameMatches(f.Name, filter)))
                {
                    found.FolderCaches.Add(FolderCache(d, folder));
                }
                foreach (ApplicationModuleMeta module in d.ApplicationModules.Where(m => NameMatches(m.Name, filter)))
                {
                    found.ModuleCaches.Add(ModuleCache(module, v));
                }
                return found;
            });
        }

        private static ServiceResult ApplicationByFunctionBlockType(ProjectId projectId, IEnumerable<string> types, out IEnumerable<IApplicationModuleNodeCache> value)
        {
            var wanted = new HashSet<string>(types ?? new string[0], StringComparer.OrdinalIgnoreCase);
            return ApplicationAnswer(projectId, null, out value, (d, v) =>
            {
                var ids = d.ApplicationFunctionBlocks.Where(b => wanted.Contains(b.Type)).Select(b => b.Module);
                return WithKeys(d.ApplicationModules, ids, m => m.Id).Select(m => ModuleCache(m, v)).ToList();
            });
        }

        private static ServiceResult GroupApplicationModuleMembers(ProjectId projectId, IEnumerable<GroupApplicationModuleId> ids, out IDictionary<GroupApplicationModuleId, IEnumerable<ApplicationModuleId>> value)
        {
            return ApplicationAnswer(projectId, null, out value, (d, v) => ByKeys(d.GroupApplicationModules, ids, g => g.Id,
                g => (IEnumerable<ApplicationModuleId>)d.ApplicationModules.Where(m => m.GroupModuleParent != null && g.Id.Equals(m.GroupModuleParent.Id)).Select(m => m.Id).ToList()));
        }

        private static ServiceResult GroupApplicationModuleAllocations(ProjectId projectId, IEnumerable<GroupApplicationModuleId> ids, out IDictionary<GroupApplicationModuleId, ModuleAllocationInfo> value)
        {
            return ApplicationAnswer(projectId, null, out value, (d, v) => ByKeys(d.GroupModuleAllocations, ids, a => a.GroupModuleId as GroupApplicationModuleId, a => a));
        }

        private static ServiceResult GroupApplicationModuleNodes(ProjectId projectId, IEnumerable<GroupApplicationModuleId> ids, out IDictionary<GroupApplicationModuleId, IGroupApplicationModuleNodeCache> value)
        {
            return ApplicationAnswer(projectId, null, out value, (d, v) => ByKeys(d.GroupApplicationModules, ids, g => g.Id, g => GroupNodeCache(d, g)));
        }

        /// <summary>The group whose root the folder is (none: a plain folder).</summary>
        private static GroupApplicationModuleMeta GroupOfRoot(BrowseData data, ApplicationFolderMeta folder)
        {
            return folder.IsGroupModuleRootFolder && folder.GroupModuleParent != null
                ? data.GroupApplicationModules.FirstOrDefault(g => g.Id.Equals(folder.GroupModuleParent.Id))
                : null;
        }

        /// <summary>The group's node: its root folder's node with the group's meta (none without a root folder).</summary>
        private static IGroupApplicationModuleNodeCache GroupNodeCache(BrowseData data, GroupApplicationModuleMeta group)
        {
            ApplicationFolderMeta root = data.ApplicationFolders.FirstOrDefault(f => f.IsGroupModuleRootFolder && f.GroupModuleParent != null && group.Id.Equals(f.GroupModuleParent.Id));
            if (root == null)
            {
                return null;
            }
            ApplicationFolderNodeCache folder = FolderCache(data, root);
            return new GroupApplicationModuleNodeCache(root, group) { FullName = folder.FullName, HasChildren = folder.HasChildren };
        }
    }
}
