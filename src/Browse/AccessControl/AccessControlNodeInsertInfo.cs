/*
 * Holds the values passed when registering a new node in the access control object tree: its name,
 * parent node id, node type, a scope, and optionally a node kind or an access right. The three
 * constructors differ only in which optional part they fill. The three-argument one chains to the
 * node-kind one with null. The access-right one builds the scope from the given right and sets
 * AccessRightSetFlag. All properties have private setters, so an instance does not change after it
 * is built.
 */
using System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.AccessControl.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.AccessControl
{
    /// <summary>
    /// アクセス制御用のオブジェクト ツリーに新規登録を行う際に渡すオブジェクト
    /// </summary>
    public class AccessControlNodeInsertInfo
    {
        /// <summary>
        /// ノード名
        /// </summary>
        /// <value>ノード名</value>
        public String NodeName { get; private set; }

        /// <summary>
        /// 親プロジェクトのノードID
        /// </summary>
        /// <value>親ノードID</value>
        public NodeSecurityId NodeParentId { get; private set; }

        /// <summary>
        /// ノード種別
        /// </summary>
        /// <value>ノード種別</value>
        public AccessControlNodeType NodeType { get; private set; }

        /// <summary>
        /// スコープ情報
        /// </summary>
        /// <value>スコープ情報</value>
        public AccessControlScope ScopeData { get; private set; }

        /// <summary>
        /// アクセス権が毎回入力か、一回だけ入力か
        /// ここで渡した場合にはサーバー側でアクセス権を自動的に作成する
        /// </summary>
        public Boolean AccessRightSetFlag { get; private set; }

        /// <summary>
        /// ノードの種別がDSシステムプロジェクトの場合指定する情報(どの製品かが指定できる)
        /// </summary>
        public AccessControlNodeKind NodeKind { get; private set; }

        /// <summary>
        /// ノード情報があるかどうか(systemProject場合のみ有り)
        /// </summary>
        public Boolean HasNodeKind { get; private set; }

        /// <summary>
        /// AccessControlNodeInsertInfoオブジェクトを生成する。
        /// </summary>
        /// <param name="nodeName">ノード名</param>
        /// <param name="nodeParentId">親プロジェクトのノードID</param>
        /// <param name="nodeType">ノードタイプ</param>
        public AccessControlNodeInsertInfo(String nodeName, NodeSecurityId nodeParentId, AccessControlNodeType nodeType)
            :this(nodeName, nodeParentId, nodeType, null)
        {
        }
        /// <summary>
        /// AccessControlNodeInsertInfoオブジェクトを生成する。
        /// </summary>
        /// <param name="nodeName">ノード名</param>
        /// <param name="nodeParentId">親プロジェクトのノードID</param>
        /// <param name="nodeType">ノードタイプ</param>
        public AccessControlNodeInsertInfo(String nodeName, NodeSecurityId nodeParentId, AccessControlNodeType nodeType, AccessControlNodeKind nodeKind)
        {
            this.NodeName = nodeName;
            this.NodeParentId = nodeParentId;
            this.NodeType = nodeType;
            // A default scope has scope id 0 and AccessRights.None, so no access right travels
            // with this request and AccessRightSetFlag stays false.
            this.ScopeData = new AccessControlScope();
            this.AccessRightSetFlag = false;
            this.NodeKind = nodeKind;
            // A null node kind, as passed by the three-argument constructor, marks the request as
            // carrying no node kind; HasNodeKind lets callers check this without a null test on
            // NodeKind.
            if (nodeKind == null)
            {
                HasNodeKind = false;
            }else{
                HasNodeKind = true;
            }
        }
        /// <summary>
        /// AccessControlNodeInsertInfoオブジェクトを生成する。
        /// </summary>
        /// <param name="nodeName">ノード名</param>
        /// <param name="nodeParentId">親プロジェクトのノードID</param>
        /// <param name="nodeType">ノードタイプ</param>
        /// <param name="accessRight">アクセス権</param>
        public AccessControlNodeInsertInfo(String nodeName, NodeSecurityId nodeParentId, AccessControlNodeType nodeType, AccessRights accessRight)
        {
            this.NodeName = nodeName;
            this.NodeParentId = nodeParentId;
            this.NodeType = nodeType;
            // Scope id 0 is used here too; the given right is what this constructor adds, and
            // AccessRightSetFlag is set to true to say the request carries it. NodeKind and
            // HasNodeKind are not assigned, so they keep their default values and HasNodeKind
            // reads false.
            this.ScopeData = new AccessControlScope(new NodeScopeId(0), accessRight);
            this.AccessRightSetFlag = true;
        }
    }
}
