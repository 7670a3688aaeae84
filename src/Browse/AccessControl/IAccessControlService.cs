using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.AccessControl
{
    /// <summary>
    /// Answers the rights question per node, per subsystem project and per URP. The overloads are
    /// distinct only by parameter types, so a new overload must not clash with them.
    /// </summary>
    public interface IAccessControlService
    {
        /// <summary>
        /// 指定したノードに削除権限があるか否かを調査する。
        /// </summary>
        /// <param name="nodeId">ツリー表示上のノードのID。</param>
        /// <returns>指定したノードに削除権限があるならば真、そうでないならば偽。</returns>
        bool CanDelete(NodeId nodeId);

        /// <summary>
        /// 指定したURP、サブシステムプロジェクトIDに削除権限があるか否かを調査する。
        /// </summary>
        /// <param name="sysPjtId">サブシステムプロジェクトID。</param>
        /// <returns>指定したURP、サブシステムプロジェクトIDに削除権限があるならば真、そうでないならば偽。</returns>
        bool CanDelete(SystemProjectId sysPjtId);

        /// <summary>
        /// 指定したサブシステムプロジェクトIDに削除権限があるか否かを調査する。
        /// </summary>
        /// <param name="sysPjtId">サブシステムプロジェクトID。</param>
        /// <returns>指定したサブシステムプロジェクトIDに削除権限があるならば真、そうでないならば偽。</returns>
        bool CanDelete(SystemProjectId sysPjtId, StationName stnName);

        /// <summary>
        /// 現在のパーソナルプロジェクトにおける、指定したサブシステムプロジェクトのアクセス権限の設定値を返す。
        /// </summary>
        /// <param name="sysPjtId">サブシステムプロジェクトID。</param>
        /// <returns>指定したURP、サブシステムプロジェクトIDの、パーソナルプロジェクトにおけるアクセス権限の設定値。</returns>
        INodeSecurity GetAccessRight(SystemProjectId sysPjtId, StationName stnName);

        /// <summary>
        /// パーソナルプロジェクトで指定したURPに対するアクセス権限を返す。
        /// </summary>
        /// <returns>パーソナルプロジェクトで指定したURPに対するアクセス権限</returns>
        IDictionary<Urp, INodeSecurity> GetAccessRights(IList<Urp> urps);

        /// <summary>
        /// IGenericProjectService派生のサービスインスタンスを取得する。
        /// </summary>
        /// <typeparam name="T">サービスの派生クラス。</typeparam>
        /// <returns>サービスインスタンス。</returns>
        T GetProjectService<T>() where T : class;
    }
}
