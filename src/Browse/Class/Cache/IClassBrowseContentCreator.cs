/*
 * Declares how class browse caches become the class module, folder, group module, node set and
 * search result objects returned to callers. Each cache type has a method that converts it
 * one-to-one: singly, as a sequence, or as a dictionary whose keys are kept.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Cache
{
    /// <summary>
    /// クラス総称データを作成するインターフェース。
    /// </summary>
    /// <remarks>単体テスト容易化のため。</remarks>
    internal interface IClassBrowseContentCreator
    {
        /// <summary>
        /// 指定したクラスの情報のキャッシュ群からクラスモジュール群を作成する。
        /// </summary>
        /// <param name="classModuleInfoCaches">クラスモジュールの情報のキャッシュ群。</param>
        /// <returns>指定したクラスモジュールの情報のキャッシュ群から作られたクラスモジュール群。</returns>
        IEnumerable<IClassModuleInfo> CreateClassModules(IEnumerable<IClassModuleInfoCache> classModuleInfoCaches);

        /// <summary>
        /// 指定したクラスの情報のキャッシュ群からクラスモジュール群を作成する。
        /// </summary>
        /// <param name="classModuleInfoCaches">クラスモジュールの情報のキャッシュ群。B</param>
        /// <returns>指定したクラスモジュールの情報のキャッシュ群から作られたクラスモジュール群。</returns>
        IDictionary<ClassModuleId, IClassModuleInfo> CreateClassModules(IDictionary<ClassModuleId, IClassModuleInfoCache> classModuleInfoCaches);

        /// <summary>
        /// 指定したクラスの情報のキャッシュ群からクラスモジュール群を作成する。
        /// </summary>
        /// <param name="classModuleInfoCaches">クラスモジュールの情報のキャッシュ群。</param>
        /// <returns>指定したクラスモジュールの情報のキャッシュ群から作られたクラスモジュール群。</returns>
        // ReSharper disable once UnusedMember.Global
        IClassModuleInfo CreateClassModule(IClassModuleInfoCache classModuleInfoCache);

        /// <summary>
        /// Generic over the key type, so one conversion serves any dictionary key the caller uses;
        /// only the values are converted.
        /// </summary>
        IDictionary<T, IClassFolderInfo> CreateClassFolders<T>(IDictionary<T, IClassFolderInfoCache> key2InfoCache);

        /// <summary>
        /// Converts the Modules and Folders caches of one node set cache into the two sequences of
        /// an IClassNodeSet.
        /// </summary>
        IClassNodeSet CreateClassNodeSet(IClassNodeSetCache classNodeSetCache);

        /// <summary>
        /// Group class caches extend folder caches, so the group infos built here are also
        /// IClassFolderInfo.
        /// </summary>
        IEnumerable<IGroupClassModuleInfo> CreateGroupClassModules(IEnumerable<IGroupClassModuleInfoCache> groupClassModuleInfoList);

        IDictionary<T, IGroupClassModuleInfo> CreateGroupClassModules<T>(IDictionary<T, IGroupClassModuleInfoCache> key2InfoCache);

        /// <summary>
        /// Overloaded on the cache collection type: module name searches and group module name
        /// searches each get their own result collection.
        /// </summary>
        ModuleNameSearchResultCollection CreateNameSearchResultCollection(ModuleNameSearchResultCacheCollection cache);

        GroupModuleNameSearchResultCollection CreateNameSearchResultCollection(GroupModuleNameSearchResultCacheCollection cache);
    }
}
