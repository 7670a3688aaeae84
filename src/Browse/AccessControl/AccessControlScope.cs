using System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.AccessControl.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.AccessControl
{
    /// <summary>
    /// アクセス制御のスコーブオブジェクト
    /// </summary>
    public class AccessControlScope
    {
        /// <summary>
        /// スコープのスコープIDを取得する
        /// </summary>
        /// <value>スコープID</value>
        public NodeScopeId ScopeId { get; private set; }

        /// <summary>
        /// アクセス権を取得する
        /// </summary>
        /// <value>アクセス権</value>
        public AccessRights AccessRight { get; private set; }

        /// <summary>
        /// AccessControlScopeオブジェクトを生成する<see cref="AccessControlScope"/> class.
        /// </summary>
        public AccessControlScope()
        {
            // The default scope is scope 0 with no rights. AccessControlNodeInsertInfo uses it
            // when no access right is supplied.
            this.ScopeId = new NodeScopeId(0);
            this.AccessRight = AccessRights.None;
        }
        /// <summary>
        /// AccessControlScopeオブジェクトを生成する<see cref="AccessControlScope"/> class.
        /// </summary>
        /// <param name="scopeId">スコープID</param>
        /// <param name="accessRight">アクセス権</param>
        public AccessControlScope(NodeScopeId scopeId, AccessRights accessRight)
        {
            this.ScopeId = scopeId;
            this.AccessRight = accessRight;
        }

        /// <summary>
        /// スコープIDを設定する
        /// </summary>
        /// <param name="scopeId">スコープオブジェクトのスコープID</param>
        public void SetScopeId(Int32 scopeId)
        {
            // Replaces the scope id object rather than changing it in place. The value is not
            // validated.
            this.ScopeId = new NodeScopeId(scopeId);
        }

        /// <summary>
        /// アクセス権を設定する
        /// </summary>
        /// <param name="accessRightId">スコープオブジェクトのアクセス権を表す値 1:読取り 2:読取り、書込み 3:読取り、書込み、追加 4:読取り、書込み、追加、削除</param>
        public void SetAccessRight(Int32 accessRightId)
        {
            // Ids outside 1 to 4 map to 0 (no flags), so an unknown id silently clears the right
            // instead of throwing.
            AccessRight = AccessRightsExtensions.GetAccessRights(accessRightId);
        }

        /// <summary>
        /// アクセス権のIDを取得する
        /// </summary>
        /// <returns>アクセス権ID</returns>
        public int GetAccessRightId()
        {
            // Returns 0 for any combination outside the four R, RW, RWA and RWAD sets, including
            // None.
            return AccessRight.GetAccessRightId();
        }
    }
}
