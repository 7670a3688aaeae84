using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.Package;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Module;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application
{
    /// <summary>
    /// アプリケーションの閲覧を行うためのサービスです。
    /// </summary>
    public interface IApplicationBrowseService
    {
        /// <summary>
        /// ルートのアプリケーション要素を取得します。
        /// </summary>
        /// <returns>ルートのアプリケーション要素。</returns>
        IApplicationNodeSet GetRootChildren();

        /// <summary>
        /// 検索不要な間、サーバアクセス回数・通信トラフィックを軽減するための処理がアクティベートされるAPIです。 
        /// ルートのアプリケーション要素を取得します。
        /// </summary>
        /// <returns>ルートのアプリケーション要素。</returns>
        IApplicationNodeSet GetRootChildren(out bool isUpdated);

        /// <summary>
        /// 指定した要素の子要素を返す。
        /// </summary>
        /// <param name="id">子要素を取得するフォルダのID。</param>
        /// <returns>指定したフォルダの子要素。</returns>
        IApplicationNodeSet GetChildren(NodeId id);

        /// <summary>
        /// アプリケーションモジュールを取得します。
        /// </summary>
        /// <returns>アプリケーションモジュールのID。</returns>
        IEnumerable<ApplicationModuleId> GetAllModules();

        /// <summary>
        /// 指定されたフォルダ要素に含まれる全てのアプリケーションモジュールを取得します。
        /// </summary>
        /// <param name="id">フォルダ要素のノードのID。</param>
        /// <returns>フォルダ要素に含まれる全てのアプリケーションモジュールノードのID。</returns>
        IEnumerable<ApplicationModuleId> GetAllModules(NodeId id);

        /// <summary>
        /// 指定されたフォルダ要素群の各々に含まれるアプリケーションモジュールを取得します。
        /// </summary>
        /// <param name="nodeIds">フォルダ要素のノードのIDのリスト。</param>
        /// <returns>指定されたフォルダ要素群にそれぞれ含まれているアプリケーションモジュール。</returns>
        IDictionary<NodeId, IEnumerable<ApplicationModuleId>> GetAllModules(IEnumerable<NodeId> nodeIds);

        /// <summary>
        /// 指定されたフォルダ要素に含まれる全てのフォルダ要素を取得します。
        /// </summary>
        /// <param name="id">フォルダ要素のノードのID。</param>
        /// <returns>フォルダ要素に含まれる全てのフォルダ要素ノードの列挙子。</returns>
        IEnumerable<IApplicationFolderNode> GetAllFolderNodes(NodeId id);

        /// <summary>
        /// 指定したモジュールノードのIDに対応するモジュール要素を取得する。
        /// </summary>
        /// <param name="id">モジュールノードのID。</param>
        /// <returns>指定したモジュールノードのIDに対応するモジュール要素。</returns>
        IApplicationModuleNode GetModuleNode(ApplicationModuleId id);

        /// <summary>
        /// 指定したモジュールノードのIDに対応するモジュール要素を一括で取得する。</summary>
        /// <param name="ids">モジュールノードのID。</param>
        /// <returns>指定したモジュールノードのIDに対応するモジュール要素。</returns>
        IDictionary<ApplicationModuleId, IApplicationModuleNode> GetModuleNodes(IEnumerable<ApplicationModuleId> ids);

        /// <summary>
        /// アプリケーションモジュールの名前による指定したモジュールノードを取得します。
        /// </summary>
        /// <param name="name">アプリケーションモジュール名。</param>
        /// <returns>指定したアプリケーションモジュール名に対応するモジュールノード。</returns>
        IApplicationModuleNode GetModuleNode(ApplicationModuleName name);

        /// <summary>
        /// モジュールノードをアプリケーションモジュール名で一括で取得する。
        /// </summary>
        /// <param name="names">アプリケーションモジュール名。</param>
        /// <returns>指定したアプリケーションモジュール名に対応するモジュールノードのリスト。</returns>
        IDictionary<ApplicationModuleName, IApplicationModuleNode> GetModuleNodes(IEnumerable<ApplicationModuleName> names);

        /// <summary>
        /// アプリケーションフォルダのノードIDによる指定したフォルダノードを取得します。
        /// </summary>
        /// <param name="folderNodeId">ノードID。</param>
        /// <returns>指定したアプリケーションフォルダのノードIDに対応するフォルダ要素。</returns>
        IApplicationFolderNode GetFolderNode(NodeId folderNodeId);

        /// <summary>
        /// アプリケーションフォルダのノードIDによる指定したフォルダノードを一括で取得します。
        /// </summary>
        /// <param name="folderNodeIds">ノードIDのリスト。</param>
        /// <returns>指定したアプリケーションフォルダの要素名に対応するフォルダ要素。</returns>
        IDictionary<NodeId, IApplicationFolderNode> GetFolderNodes(IEnumerable<NodeId> folderNodeIds);

        /// <summary>
        /// アプリケーションフォルダのフォルダパスによる指定したフォルダノードを取得します。
        /// </summary>
        /// <returns>指定したアプリケーションフォルダの要素名に対応するフォルダ要素。</returns>
        IApplicationFolderNode GetFolderNode(string folderHierarchyPath);

        /// <summary>
        /// アプリケーションフォルダのフォルダパス一括による指定したフォルダノードを取得します。
        /// </summary>
        /// <returns>指定したアプリケーションフォルダの要素名に対応するフォルダ要素。</returns>
        IDictionary<string, IApplicationFolderNode> GetFolderNodes(IEnumerable<string> folderHierarchyPaths);

        /// <summary>
        /// 保持していたデータが最新のものであることを表す真偽値を返す。
        /// </summary>
        /// <returns>情報が最新ならば真、古いならば偽。</returns>
        bool IsLatest();

        /// <summary>
        /// 指定した文字列を含むアプリケーションを検索する。
        /// </summary>
        /// <param name="value">検索文字列。</param>
        /// <returns>指定した文字列を含むアプリケーションの一覧。</returns>
        ApplicationNameSearchResultCollection SearchByName(string value);

        /// <summary>
        /// 指定した文字列と一致するタグ名を含むアプリケーションを検索する。
        /// </summary>
        /// <param name="tagName">検索文字列。</param>
        /// <returns>指定した文字列と一致するタグ名を含むアプリケーションの一覧。</returns>
        ITagNameSearchResult SearchByTagName(string tagName);

        /// <summary>
        /// Returns the application modules whose logic uses any of the given function block types.
        /// An empty input gives no types to match against.
        /// </summary>
        IEnumerable<IApplicationModuleNode> SearchByFunctionBlockType(IEnumerable<string> functionBlockTypes);

        /// <summary>
        /// グループアプリケーションを構成しているアプリモジュールのID群を取得します。
        /// </summary>
        /// <param name="groupApplicationModuleIds">グループアプリケーションモジュールのID群。</param>
        /// <returns>グループアプリケーションモジュールを構成しているアプリケーションモジュールのID群を返す。</returns>
        IDictionary<GroupApplicationModuleId, IEnumerable<ApplicationModuleId>> GetApplicationModuleIds(IEnumerable<GroupApplicationModuleId> groupApplicationModuleIds);

        /// <summary>
        /// 指定したグループアプリケーションモジュール群のステーション割当情報を取得します。
        /// </summary>
        /// <param name="groupApplicationModuleIds">グループアプリケーションモジュールのIDのリスト。</param>
        /// <returns>指定したグループアプリケーションモジュール群のステーション割当情報。</returns>
        IDictionary<GroupApplicationModuleId, ModuleAllocationInfo> GetGroupModuleAllocation(IEnumerable<GroupApplicationModuleId> groupApplicationModuleIds);

        /// <summary>
        /// グループアプリケーションモジュールのノード群を取得する。
        /// </summary>
        /// <param name="groupApplicationModuleIds">グループアプリケーションモジュールのIDのリスト。</param>
        /// <returns>グループアプリケーションモジュールのノード群。</returns>
        IDictionary<GroupApplicationModuleId, IGroupApplicationModuleNode> GetGroupApplicationModuleNodes(IEnumerable<GroupApplicationModuleId> groupApplicationModuleIds);
    }
}
