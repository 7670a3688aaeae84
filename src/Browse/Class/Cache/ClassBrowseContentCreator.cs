/*
 * Turns cached class browse data into browse info objects, attaching to each one a URP set made by
 * the helper passed to the constructor, which is the only state the class holds. CreateClassModule
 * and CreateClassFolder build a single item. The list, dictionary, node set and search result
 * methods loop over their input and call those builders, except that group class modules are built
 * inline. The list overloads keep the input order, and the dictionary overloads keep every key.
 * Where a dictionary value is null, the output gets a null entry and nothing is built for it.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Cache
{
    using global::System;
    using global::System.Collections.Generic;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

    internal class ClassBrowseContentCreator : IClassBrowseContentCreator
    {
        /// <summary>
        /// Removed from narrative file names before they reach AddNarrative, so "Design.docx" is
        /// added as "Design".
        /// </summary>
        private static readonly string NarrativeFileNameExtension = ".docx";

        /// <summary>
        /// Source of every URP set made here; each Create method asks it for a set keyed by the
        /// relevant Meta or GroupModuleMeta Id.
        /// </summary>
        private IClassModuleUrpHelper urpHelper;

        public ClassBrowseContentCreator(IClassModuleUrpHelper urpHelper)
        {
            this.urpHelper = urpHelper;
        }

        /// <summary>
        /// Returns a new list with one info per cache in input order, so an empty input gives an
        /// empty list.
        /// </summary>
        public IEnumerable<IClassModuleInfo> CreateClassModules(IEnumerable<IClassModuleInfoCache> classModuleInfoCaches)
        {
            IList<IClassModuleInfo> buf = new List<IClassModuleInfo>();
            foreach (var cache in classModuleInfoCaches)
            {
                buf.Add(this.CreateClassModule(cache));
            }

            return buf;
        }

        /// <summary>
        /// Copies each key across; a null cache value stays null instead of being passed to
        /// CreateClassModule, which reads its Meta.
        /// </summary>
        public IDictionary<ClassModuleId, IClassModuleInfo> CreateClassModules(IDictionary<ClassModuleId, IClassModuleInfoCache> classModuleInfoCaches)
        {
            ArgumentChecker.CheckNull(classModuleInfoCaches, "classModuleInfoCaches");
            IDictionary<ClassModuleId, IClassModuleInfo> buf = new Dictionary<ClassModuleId, IClassModuleInfo>();
            foreach (KeyValuePair<ClassModuleId, IClassModuleInfoCache> entry in classModuleInfoCaches)
            {
                buf.Add(entry.Key, entry.Value == null ? null : this.CreateClassModule(entry.Value));
            }

            return buf;
        }

        /// <summary>
        /// A shortcut module gets a shortcut URP set with no attachments or narratives. Any other
        /// module gets a regular set, filled with each attachment name unchanged and then each
        /// narrative name with the extension removed. The set is filled before ClassModuleInfo is
        /// constructed.
        /// </summary>
        public IClassModuleInfo CreateClassModule(IClassModuleInfoCache classModuleInfoCache)
        {
            IClassModuleUrpSet urpSet;
            if (classModuleInfoCache.Meta.IsShortcut)
            {
                urpSet = this.urpHelper.CreateClassModuleShortcutUrpSet(classModuleInfoCache.Meta.Id);
            }
            else
            {
                urpSet = this.urpHelper.CreateClassModuleUrpSet(classModuleInfoCache.Meta.Id);
                foreach (var attachment in classModuleInfoCache.AttachmentFileNames)
                {
                    urpSet.AddAttachment(attachment);
                }

                foreach (var narrativeFileName in classModuleInfoCache.NarrativeFileNames)
                {
                    // Replace removes every occurrence of ".docx" in the name, not only a trailing
                    // one; for example, "a.docx.docx" becomes "a".
                    urpSet.AddNarrative(narrativeFileName.Replace(NarrativeFileNameExtension, string.Empty));
                }
            }

            return new ClassModuleInfo(classModuleInfoCache, urpSet);
        }

        public IClassFolderInfo CreateClassFolder(IClassFolderInfoCache classFolderInfoCache)
        {
            ArgumentChecker.CheckNull(classFolderInfoCache, "classFolderInfoCache");
            // The node URP set is keyed by the folder's Meta Id, the same call used for the folder
            // part of group class modules below.
            return new ClassFolderInfo(
                classFolderInfoCache.Meta,
                classFolderInfoCache.FolderName,
                classFolderInfoCache.HasChildren,
                this.urpHelper.CreateClassNodeUrpSet(classFolderInfoCache.Meta.Id));
        }

        public IEnumerable<IClassFolderInfo> CreateClassFolders(IEnumerable<IClassFolderInfoCache> classFolderInfoCache)
        {
            ArgumentChecker.CheckNull(classFolderInfoCache, "classFolderInfoCache");
            IList<IClassFolderInfo> buf = new List<IClassFolderInfo>();
            foreach (var cache in classFolderInfoCache)
            {
                buf.Add(this.CreateClassFolder(cache));
            }

            return buf;
        }

        /// <summary>
        /// Generic over the key type so callers can index folders by any key. A null value is kept
        /// as a null entry, and the key is still added.
        /// </summary>
        public IDictionary<T, IClassFolderInfo> CreateClassFolders<T>(IDictionary<T, IClassFolderInfoCache> key2InfoCache)
        {
            ArgumentChecker.CheckNull(key2InfoCache, "key2InfoCache");
            IDictionary<T, IClassFolderInfo> buf = new Dictionary<T, IClassFolderInfo>();
            foreach (KeyValuePair<T, IClassFolderInfoCache> pair in key2InfoCache)
            {
                IClassFolderInfo classFolderInfo = null;
                if (pair.Value != null)
                {
                    classFolderInfo = this.CreateClassFolder(pair.Value);
                }

                buf.Add(pair.Key, classFolderInfo);
            }

            return buf;
        }

        public IClassNodeSet CreateClassNodeSet(IClassNodeSetCache classNodeSetCache)
        {
            ArgumentChecker.CheckNull(classNodeSetCache, "classNodeSetCache");
            // Modules and folders go through their enumerable overloads separately and are then
            // paired into one ClassNodeSet.
            return new ClassNodeSet(this.CreateClassModules(classNodeSetCache.Modules), this.CreateClassFolders(classNodeSetCache.Folders));
        }

        public IEnumerable<IGroupClassModuleInfo> CreateGroupClassModules(IEnumerable<IGroupClassModuleInfoCache> groupClassModuleInfoList)
        {
            ArgumentChecker.CheckNull(groupClassModuleInfoList, "groupClassModuleInfoList");
            IList<IGroupClassModuleInfo> buf = new List<IGroupClassModuleInfo>();
            foreach (var groupClassModuleInfoCache in groupClassModuleInfoList)
            {
                // Each item wraps a ClassFolderInfo built as in CreateClassFolder, plus a second
                // URP set keyed by GroupModuleMeta.Id. The helper is therefore asked for two sets
                // per group module.
                buf.Add(new GroupClassModuleInfo(new ClassFolderInfo(groupClassModuleInfoCache.Meta, groupClassModuleInfoCache.FolderName, groupClassModuleInfoCache.HasChildren, this.urpHelper.CreateClassNodeUrpSet(groupClassModuleInfoCache.Meta.Id)), groupClassModuleInfoCache.GroupModuleMeta, this.urpHelper.CreateGroupClassModuleUrpSet(groupClassModuleInfoCache.GroupModuleMeta.Id)));
            }

            return buf;
        }

        public IDictionary<T, IGroupClassModuleInfo> CreateGroupClassModules<T>(IDictionary<T, IGroupClassModuleInfoCache> key2InfoCache)
        {
            ArgumentChecker.CheckNull(key2InfoCache, "key2InfoCache");
            IDictionary<T, IGroupClassModuleInfo> buf = new Dictionary<T, IGroupClassModuleInfo>();
            foreach (KeyValuePair<T, IGroupClassModuleInfoCache> pair in key2InfoCache)
            {
                IGroupClassModuleInfo groupClassModuleInfoCache = null;
                if (pair.Value != null)
                {
                    // Same construction as the list overload; a null cache value leaves a null
                    // entry under its key.
                    groupClassModuleInfoCache = new GroupClassModuleInfo(new ClassFolderInfo(pair.Value.Meta, pair.Value.FolderName, pair.Value.HasChildren, this.urpHelper.CreateClassNodeUrpSet(pair.Value.Meta.Id)), pair.Value.GroupModuleMeta, this.urpHelper.CreateGroupClassModuleUrpSet(pair.Value.GroupModuleMeta.Id));
                }

                buf.Add(pair.Key, groupClassModuleInfoCache);
            }

            return buf;
        }

        public ModuleNameSearchResultCollection CreateNameSearchResultCollection(ModuleNameSearchResultCacheCollection cache)
        {
            ArgumentChecker.CheckNull(cache, "cache");
            return new ModuleNameSearchResultCollection(
                    this.CreateClassFolders(cache.Folders),
                    this.CreateClassModules(cache.Modules));
        }

        /// <summary>
        /// Chosen over the other overload by the cache type, and adds converted group modules to
        /// the folder and module results.
        /// </summary>
        public GroupModuleNameSearchResultCollection CreateNameSearchResultCollection(GroupModuleNameSearchResultCacheCollection cache)
        {
            ArgumentChecker.CheckNull(cache, "cache");
            return new GroupModuleNameSearchResultCollection(
                    this.CreateClassFolders(cache.Folders),
                    this.CreateClassModules(cache.Modules),
                    this.CreateGroupClassModules(cache.GroupModules));
        }
    }
}
