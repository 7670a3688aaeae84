/*
 * Declares the step that turns application browse caches into the node objects handed to callers.
 * Each method converts one cache, a sequence of caches or a dictionary of caches into the matching
 * node form.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.Cache
{
    /// <summary>
    /// Internal, so this conversion is reachable only inside this assembly.
    /// </summary>
    internal interface IApplicationBrowseContentCreator
    {
        /// <summary>
        /// Both set methods convert the module, folder and group application caches of one
        /// IApplicationNodeSetCache into one IApplicationNodeSet.
        /// </summary>
        IApplicationNodeSet CreateRootChildren(IApplicationNodeSetCache appNodeSetCache);
        IApplicationNodeSet CreateChildren(IApplicationNodeSetCache appNodeSetCache);
        IApplicationModuleNode CreateModuleNode(IApplicationModuleNodeCache cache);
        IEnumerable<IApplicationModuleNode> CreateModuleNodes(IEnumerable<IApplicationModuleNodeCache> caches);
        IEnumerable<IApplicationFolderNode> CreateAllFolderNodes(IEnumerable<IApplicationFolderNodeCache> cache);
        /// <summary>
        /// The dictionary overloads keep the caller's keys (module id, module name, node id or
        /// hierarchy path) and convert only the values.
        /// </summary>
        IDictionary<ApplicationModuleId, IApplicationModuleNode> CreateModuleNodesByIds(IDictionary<ApplicationModuleId, IApplicationModuleNodeCache> caches);
        IDictionary<ApplicationModuleName, IApplicationModuleNode> CreateModuleNodesByNames(IDictionary<ApplicationModuleName, IApplicationModuleNodeCache> caches);
        IDictionary<NodeId, IApplicationFolderNode> CreateFolderNodesByIds(IDictionary<NodeId, IApplicationFolderNodeCache> caches);
        IDictionary<string, IApplicationFolderNode> CreateFolderNodesByHierarchyPaths(IDictionary<string, IApplicationFolderNodeCache> caches);
        ApplicationNameSearchResultCollection CreateNameSearchResultCollection(ApplicationNameSearchResultCacheCollection value);
        TagNameSearchResult CreateTagNameSearchResult(TagNameSearchResultCache value);
        IGroupApplicationModuleNode CreateGroupApplicationModuleNode(IGroupApplicationModuleNodeCache cache);
    }
}
