// Stand-in for the engineering server (see EngineeringServer.cs): the Browse service's class tree,
// common sequence libraries and modpack list, from the project's browse.xml.
//   ClassFolders                the class tree's folders; a group class module's folder is the one
//                               marked IsGroupModuleRootFolder whose GroupModuleParent is the group
//   GroupClassModules           the group class modules
//   ClassFunctionBlocks         the function block types each class module holds
//   CommonSequenceLibraries     the project's common sequence libraries
//   SequenceLibraryAssignments  the stations each sequence library is assigned to
// A class node's children are the folders and modules whose Parent it is; the class module root's
// children are those without a parent outside group class modules.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Package;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Common.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack.Package;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.StandIn
{
    public partial class BrowseData
    {
        partial void InitClassArea()
        {
            this.ClassFolders = new List<ClassFolderMeta>();
            this.GroupClassModules = new List<GroupClassModuleMeta>();
            this.ClassFunctionBlocks = new List<ClassFunctionBlock>();
            this.CommonSequenceLibraries = new List<SequenceLibraryMeta>();
            this.SequenceLibraryAssignments = new List<SequenceLibraryAssignmentCache>();
        }

        [DataMember] public List<ClassFolderMeta> ClassFolders { get; set; }
        [DataMember] public List<GroupClassModuleMeta> GroupClassModules { get; set; }
        [DataMember] public List<ClassFunctionBlock> ClassFunctionBlocks { get; set; }
        [DataMember] public List<SequenceLibraryMeta> CommonSequenceLibraries { get; set; }
        [DataMember] public List<SequenceLibraryAssignmentCache> SequenceLibraryAssignments { get; set; }
    }

    /// <summary>A function block of a class module, by its type.</summary>
    [DataContract(Namespace = "")]
    public class ClassFunctionBlock
    {
        [DataMember] public ClassModuleId Module { get; set; }
        [DataMember] public string Type { get; set; }
    }

    public partial class EngineeringServer
    {
        /// <summary>The request's project opened; the answer made from its content unless the check refuses.</summary>
        private static ServiceResult ClassAreaAnswer<T>(ProjectId projectId, out T value, Func<BrowseData, T> make, Func<BrowseData, ServiceResult> check = null)
        {
            value = default(T);
            BrowseData data;
            ServiceResult result = OpenBrowse(projectId, out data);
            if (result.Succeeded && check != null)
            {
                result = check(data);
            }
            if (result.Succeeded)
            {
                value = make(data);
            }
            return result;
        }

        /// <summary>The modules' caches, at the class modules' version.</summary>
        private static List<IClassModuleInfoCache> ClassModuleCaches(ProjectId projectId, IEnumerable<ClassModuleMeta> modules)
        {
            BrowseContentVersion version = Version(projectId, FolderStructureDefinition.CLASS_MODULES_FOLDER_PATH);
            return modules.Select(m => ClassModuleCache(m, version)).ToList();
        }

        private static ServiceResult ClassModuleById(ProjectId projectId, ClassModuleId id, out IClassModuleInfoCache value)
        {
            return ClassAreaAnswer(projectId, out value,
                data => ClassModuleCaches(projectId, data.ClassModules.Where(m => m.Id.Equals(id))).First(),
                data => data.ClassModules.Any(m => m.Id.Equals(id)) ? new ServiceResult()
                    : ServiceResult.Error(ErrorCodeDetailServerInternalBrowseService.NotFoundClassModule, "No class module " + id + "."));
        }

        // Class folders and group class modules

        private static bool IsClassChildOf(ClassItemParentMeta parentMeta, ClassNodeId parent)
        {
            return parentMeta != null && parent.Equals(parentMeta.Id);
        }

        private static bool IsInGroup(GroupClassModuleParentMeta parentMeta, GroupClassModuleId group)
        {
            return parentMeta != null && group.Equals(parentMeta.Id);
        }

        /// <summary>A folder's cache; a group class module's folder comes with its group class module.</summary>
        private static IClassFolderInfoCache ClassFolderCache(BrowseData data, ClassFolderMeta meta)
        {
            var cache = new ClassFolderInfoCache(meta, new ClassFolderName(meta.Name),
                data.ClassFolders.Any(f => IsClassChildOf(f.Parent, meta.Id)) || data.ClassModules.Any(m => IsClassChildOf(m.Parent, meta.Id)));
            GroupClassModuleMeta group = meta.IsGroupModuleRootFolder && meta.GroupModuleParent != null
                ? data.GroupClassModules.FirstOrDefault(g => g.Id.Equals(meta.GroupModuleParent.Id))
                : null;
            return group == null ? (IClassFolderInfoCache)cache : new GroupClassModuleInfoCache(cache, group);
        }

        /// <summary>A group class module's cache (null where the content holds no folder of it).</summary>
        private static IGroupClassModuleInfoCache GroupClassCache(BrowseData data, GroupClassModuleMeta group)
        {
            ClassFolderMeta folder = data.ClassFolders.FirstOrDefault(f => f.IsGroupModuleRootFolder && IsInGroup(f.GroupModuleParent, group.Id));
            return folder == null ? null : (IGroupClassModuleInfoCache)ClassFolderCache(data, folder);
        }

        private static ServiceResult ClassFoldersByKeys<TKey>(ProjectId projectId, IEnumerable<TKey> keys, Func<ClassFolderMeta, TKey> keyOf, out IDictionary<TKey, IClassFolderInfoCache> value)
        {
            return ClassAreaAnswer(projectId, out value, data => ByKeys(data.ClassFolders, keys, keyOf, f => ClassFolderCache(data, f)));
        }

        private static ServiceResult GroupClassModulesByKeys<TKey>(ProjectId projectId, IEnumerable<TKey> keys, Func<GroupClassModuleMeta, TKey> keyOf, out IDictionary<TKey, IGroupClassModuleInfoCache> value)
        {
            return ClassAreaAnswer(projectId, out value, data => ByKeys(data.GroupClassModules, keys, keyOf, g => GroupClassCache(data, g)));
        }

        private static ServiceResult AllGroupClassModules(ProjectId projectId, out IGroupClassModuleInfoPackage value)
        {
            return ClassAreaAnswer(projectId, out value, data => (IGroupClassModuleInfoPackage)new GroupClassModuleInfoPackage(
                data.GroupClassModules.Select(g => GroupClassCache(data, g)).Where(g => g != null).ToList(),
                Version(projectId, FolderStructureDefinition.CLASS_GROUP_MODULES_FOLDER_PATH)));
        }

        /// <summary>The folders and modules under a class node; under the class module root (null) those outside group class modules.</summary>
        private static ServiceResult ClassChildren(ProjectId projectId, ClassNodeId parent, out IClassNodeSetCache value)
        {
            return ClassAreaAnswer(projectId, out value,
                data => (IClassNodeSetCache)new ClassNodeSetCache(
                    ClassModuleCaches(projectId, data.ClassModules.Where(m => parent == null ? m.Parent == null && !m.IsGroupModuleChild : IsClassChildOf(m.Parent, parent))),
                    data.ClassFolders.Where(f => parent == null ? f.Parent == null && !InGroupTree(f) : IsClassChildOf(f.Parent, parent)).Select(f => ClassFolderCache(data, f)).ToList()),
                data => parent == null || data.ClassFolders.Any(f => f.Id.Equals(parent)) ? new ServiceResult()
                    : ServiceResult.Error(ErrorCodeDetailServerInternalBrowseService.NotFoundClassNode, "No class folder " + parent + "."));
        }

        private static bool InGroupTree(ClassFolderMeta folder)
        {
            return folder.IsGroupModuleRootFolder || folder.IsGroupModuleChild;
        }

        /// <summary>Each key with the ids the content selects for it (none where it holds nothing for the key).</summary>
        private static ServiceResult ClassAreaPerKey<TKey, TId>(ProjectId projectId, IEnumerable<TKey> keys, Func<BrowseData, TKey, IEnumerable<TId>> select, out IDictionary<TKey, IEnumerable<TId>> value)
        {
            return ClassAreaAnswer(projectId, out value,
                data => (IDictionary<TKey, IEnumerable<TId>>)(keys ?? new TKey[0]).Distinct().ToDictionary(k => k, k => (IEnumerable<TId>)select(data, k).ToList()));
        }

        private static ServiceResult ShortcutsInGroups(ProjectId projectId, IEnumerable<GroupClassModuleId> groups, out IDictionary<GroupClassModuleId, IEnumerable<ClassModuleId>> value)
        {
            return ClassAreaPerKey(projectId, groups, (data, g) => data.ClassModules.Where(m => m.IsShortcut && IsInGroup(m.GroupModuleParent, g)).Select(m => m.Id), out value);
        }

        private static ServiceResult ShortcutsOfModules(ProjectId projectId, IEnumerable<ClassModuleId> modules, out IDictionary<ClassModuleId, IEnumerable<ClassModuleId>> value)
        {
            return ClassAreaPerKey(projectId, modules, (data, id) => data.ClassModules.Where(m => m.IsShortcut && m.Source != null && id.Equals(m.Source.Id)).Select(m => m.Id), out value);
        }

        private static ServiceResult FoldersInGroups(ProjectId projectId, IEnumerable<GroupClassModuleId> groups, out IDictionary<GroupClassModuleId, IEnumerable<ClassNodeId>> value)
        {
            return ClassAreaPerKey(projectId, groups, (data, g) => data.ClassFolders.Where(f => f.IsGroupModuleChild && IsInGroup(f.GroupModuleParent, g)).Select(f => f.Id), out value);
        }

        // Class searches

        private static ServiceResult ClassModulesByBlockTypes(ProjectId projectId, IEnumerable<string> types, out IEnumerable<IClassModuleInfoCache> value)
        {
            return ClassAreaAnswer(projectId, out value, data => (IEnumerable<IClassModuleInfoCache>)ClassModuleCaches(projectId, data.ClassModules
                .Where(m => data.ClassFunctionBlocks.Any(b => m.Id.Equals(b.Module) && (types ?? new string[0]).Contains(b.Type, StringComparer.OrdinalIgnoreCase)))));
        }

        /// <summary>
        /// The folders and modules whose names match, inside group class modules or outside them
        /// (a group class module's own folder is found as the group class module).
        /// </summary>
        private static Tuple<List<IClassFolderInfoCache>, List<IClassModuleInfoCache>> ClassNamesFound(ProjectId projectId, BrowseData data, string text, bool groupTree)
        {
            return Tuple.Create(
                data.ClassFolders.Where(f => (groupTree ? f.IsGroupModuleChild : !InGroupTree(f)) && NameMatches(f.Name, text)).Select(f => ClassFolderCache(data, f)).ToList(),
                ClassModuleCaches(projectId, data.ClassModules.Where(m => m.IsGroupModuleChild == groupTree && NameMatches(m.Name, text))));
        }

        private static ServiceResult ClassModulesByName(ProjectId projectId, string text, out ModuleNameSearchResultCacheCollection value)
        {
            return ClassAreaAnswer(projectId, out value, data =>
            {
                var found = ClassNamesFound(projectId, data, text, false);
                return new ModuleNameSearchResultCacheCollection(found.Item1, found.Item2);
            });
        }

        private static ServiceResult GroupClassModulesByName(ProjectId projectId, string text, out GroupModuleNameSearchResultCacheCollection value)
        {
            return ClassAreaAnswer(projectId, out value, data =>
            {
                var found = ClassNamesFound(projectId, data, text, true);
                return new GroupModuleNameSearchResultCacheCollection(found.Item1, found.Item2,
                    data.GroupClassModules.Where(g => NameMatches(g.Name, text)).Select(g => GroupClassCache(data, g)).Where(g => g != null).ToList());
            });
        }

        // Common sequence libraries

        private static ServiceResult CommonSequenceLibraries(ProjectId projectId, SequenceLibraryType type, out SequenceLibraryInfoCollectionCache value)
        {
            return ClassAreaAnswer(projectId, out value, data => new SequenceLibraryInfoCollectionCache(
                data.CommonSequenceLibraries.Where(l => l.Type == type).Select(l => new SequenceLibraryInfoCache(l)).ToList()));
        }

        private static ServiceResult SequenceLibraryAssignments(ProjectId projectId, IEnumerable<SequenceLibraryNameTypePair> libraries, out IDictionary<SequenceLibraryNameTypePair, IEnumerable<SequenceLibraryAssignmentCache>> value)
        {
            return ClassAreaPerKey(projectId, libraries, (data, pair) => data.SequenceLibraryAssignments.Where(a => pair.Equals(a.NameTypePair)), out value);
        }

        // Modpacks

        /// <summary>
        /// The modpacks of the status (any for Unknown), filtered by assignment only those assigned
        /// to the user; one holder per status, counted for the user.
        /// </summary>
        private static IDictionary<ModpackStatus, IModpackInfoHolderCache> ModpackHolders(BrowseData data, ModpackStatus status, FilteredByAssignment filter, string user)
        {
            var holders = new Dictionary<ModpackStatus, IModpackInfoHolderCache>();
            foreach (var group in data.Modpacks
                .Where(m => (status == ModpackStatus.Unknown || m.Status == status) && (filter == FilteredByAssignment.All || IsAssigned(m, user)))
                .GroupBy(m => m.Status))
            {
                var holder = new ModpackInfoHolderCache();
                foreach (ModPackModule module in group)
                {
                    holder.Add(new ModpackInfoCache(module));
                }
                holder.CountModpacks(user);
                holders[group.Key] = holder;
            }
            return holders;
        }

        private static bool IsAssigned(ModPackModule module, string user)
        {
            return (module.AssignedUsers ?? new DataModel.Modules.UserInfo[0]).Any(u => (u.UserDetails ?? new UserDetail[0]).Any(d => string.Equals(d.Name, user, StringComparison.OrdinalIgnoreCase)));
        }

        private static ServiceResult Modpacks(ProjectId projectId, ModpackStatus status, FilteredByAssignment filter, out IModpackInfoHoldersPackage value)
        {
            return ClassAreaAnswer(projectId, out value, data => (IModpackInfoHoldersPackage)new ModpackInfoHoldersPackage(ModpackHolders(data, status, filter, CurrentAccount().Account)));
        }
    }
}
