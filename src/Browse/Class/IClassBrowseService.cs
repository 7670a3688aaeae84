using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Package;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class
{
    /// <summary>
    /// クラスの閲覧を行うためのサービスです。
    /// </summary>
    public interface IClassBrowseService
    {
        /// <summary>
        /// クラスモジュールの一覧を取得する。
        /// </summary>
        /// <returns>クラスモジュールの一覧。</returns>
        IEnumerable<IClassModuleInfo> GetClassModules();

        /// <summary>
        /// 検索不要な間、サーバアクセス回数・通信トラフィックを軽減するための処理がアクティベートされるAPIです。 
        /// クラスモジュールの一覧を取得する。
        /// </summary>
        /// <returns>クラスモジュールの一覧。</returns>
        IEnumerable<IClassModuleInfo> GetClassModules(out bool isUpdated);

        /// <summary>
        /// クラスモジュールの一覧を一括で取得する。
        /// </summary>
        /// <returns>クラスモジュールの一覧。</returns>
        IDictionary<ClassModuleId, IClassModuleInfo> GetClassModules(IEnumerable<ClassModuleId> ids);


        /// <summary>
        /// 指定したIDのクラスモジュールを取得する。
        /// </summary>
        /// <param name="id">クラスモジュールのID。</param>
        /// <returns>指定したIDのクラスモジュール。</returns>
        IClassModuleInfo GetClassModule(ClassModuleId id);

        /// <summary>
        /// 指定した名前のクラスモジュールを取得する。
        /// </summary>
        /// <param name="name">クラスモジュールの名前。</param>
        /// <returns>指定した名前のクラスモジュール。</returns>
        IClassModuleInfo GetClassModule(ClassModuleName name);

        /// <summary>
        /// 全てのグループクラスモジュールを取得する。
        /// </summary>
        /// <returns>グループクラスモジュールの列挙子。</returns>
        IEnumerable<IGroupClassModuleInfo> GetAllGroupClassModules();

        /// <summary>
        /// 検索不要な間、サーバアクセス回数・通信トラフィックを軽減するための処理がアクティベートされるAPIです。 
        /// 全てのグループクラスモジュールを取得する。
        /// </summary>
        /// <returns>グループクラスモジュールの列挙子。</returns>
        IEnumerable<IGroupClassModuleInfo> GetAllGroupClassModules(out bool isUpdated);

        /// <summary>
        /// クラスモジュールのサブシステム配下の要素を取得する。
        /// </summary>
        /// <returns>指定したクラスノードIDに対する子ノード集合を返す。</returns>
        IClassNodeSet GetModuleRootChildren();

        /// <summary>
        /// クラスモジュールで選択したノードの集合を取得する ※ CLIにて使用される。
        /// </summary>
        /// <param name="classNodeId">子ノードを取得するクラスノードのID。</param>
        /// <returns>指定したクラスノードIDに対する子ノード集合を返す。</returns>
        IClassNodeSet GetChildren(ClassNodeId classNodeId);

        /// <summary>
        /// 指定したグループクラスのIDに含まれているクラスを取得する。
        /// </summary>
        /// <param name="groupClassModuleIds">グループクラスモジュールのIDのリスト。</param>
        /// <returns>指定したグループクラスのIDに含まれているクラス。</returns>
        IDictionary<GroupClassModuleId, IGroupClassModuleInfo> GetGroupClassModules(IEnumerable<GroupClassModuleId> groupClassModuleIds);

        /// <summary>
        /// 指定したクラスフォルダに含まれているフォルダを取得する。
        /// </summary>
        /// <param name="classNodeIds">クラスフォルダのIDのリスト。</param>
        /// <returns>指定したクラスフォルダに含まれているフォルダ。</returns>
        IDictionary<ClassNodeId, IClassFolderInfo> GetClassFolders(IEnumerable<ClassNodeId> classNodeIds);

        /// <summary>
        /// 指定したグループクラスモジュールに含まれているフォルダのIDを取得する。
        /// </summary>
        /// <param name="groupClassModuleId">グループクラスモジュールのIDのリスト。</param>
        /// <returns>指定したクラスフォルダに対する子ノード集合を返す。</returns>
        IDictionary<GroupClassModuleId, IEnumerable<ClassNodeId>> GetClassFolderIds(IEnumerable<GroupClassModuleId> groupClassModuleId);

        /// <summary>
        /// 指定したグループクラスモジュールに含まれているクラスモジュールショートカットのIDを取得する。
        /// </summary>
        /// <param name="groupClassModuleIds">グループクラスモジュールのIDのリスト。</param>
        /// <returns>指定したクラスフォルダに対する子ノード集合を返す。</returns>
        IDictionary<GroupClassModuleId, IEnumerable<ClassModuleId>> GetClassModuleShortcutIds(IEnumerable<GroupClassModuleId> groupClassModuleIds);

        /// <summary>
        /// 指定したクラスモジュールに含まれているクラスモジュールショートカットのIDを取得します。
        /// </summary>
        /// <param name="classModuleIds">クラスモジュールのID群</param>
        /// <returns>指定したクラスモジュールのショートカットのID群を返す</returns>
        IDictionary<ClassModuleId, IEnumerable<ClassModuleId>> GetClassModuleShortcutIds(IEnumerable<ClassModuleId> classModuleIds);

        /// <summary>
        /// Returns the class modules whose logic uses any of the given function block types. An
        /// empty input gives no types to match against.
        /// </summary>
        IEnumerable<IClassModuleInfo> SearchByFunctionBlockType(IEnumerable<string> functionBlockTypes);

        /// <summary>
        /// 保持していたデータが最新のものであることを表す真偽値を返す。
        /// </summary>
        /// <returns>情報が最新ならば真、古いならば偽。</returns>
        bool IsLatest();

        /// <summary>
        /// 保持していたデータが最新のものであることを表す真偽値を返す。
        /// </summary>
        /// <returns>情報が最新ならば真、古いならば偽。</returns>
        bool IsLatestForGroupModule();

        /// <summary>
        /// 指定した文字列を含むモジュールを検索する。
        /// </summary>
        /// <param name="value">検索文字列。</param>
        /// <returns>指定した文字列を含むモジュールの一覧。</returns>
        ModuleNameSearchResultCollection SearchModuleByName(string value);

        /// <summary>
        /// 指定した文字列を含むグループモジュールを検索する。
        /// </summary>
        /// <param name="value">検索文字列。</param>
        /// <returns>指定した文字列を含むモジュールの一覧。</returns>
        GroupModuleNameSearchResultCollection SearchGroupModuleByName(string value);
    }

}
