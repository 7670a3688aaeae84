using System;
using System.Globalization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.AccessControl.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.AccessControl
{
    /// <summary>
    /// アクセス制御用のオブジェクト ツリーに配置されるノード
    /// </summary>
    public class AccessControlNode
    {
        #region Constant

        /// <summary>
        /// Nodeの種別に該当するものがない場合の値
        /// </summary>
        public const int UNKOWN_NODE_KIND = -1;

        #endregion
        #region Constructor

        /// <summary>
        /// AccessControlNodeオブジェクトを生成する<see cref="AccessControlNode"/> class.
        /// </summary>
        /// <param name="nodeId">ノードID</param>
        /// <param name="nodeName">ノード名</param>
        /// <param name="nodeParentId">親ノードID</param>
        /// <param name="nodeType">ノード種別</param>
        public AccessControlNode(NodeSecurityId nodeId, String nodeName, NodeSecurityId nodeParentId, AccessControlNodeType nodeType)
        {
            // The first constructor leaves NodeKind at UNKOWN_NODE_KIND (-1), so callers can tell
            // when no kind was supplied.
            this.NodeId = nodeId;
            this.NodeName = nodeName;
            this.NodeParentId = nodeParentId;
            this.NodeType = nodeType;
            // -1 marks "no matching kind". Code that reads NodeKind should compare against this
            // constant rather than treat it as a real kind value.
            this.NodeKind = UNKOWN_NODE_KIND;
        }
        /// <summary>
        /// AccessControlNodeオブジェクトを生成する<see cref="AccessControlNode"/> class.
        /// </summary>
        /// <param name="nodeId">ノードID</param>
        /// <param name="nodeName">ノード名</param>
        public AccessControlNode(NodeSecurityId nodeId, String nodeName, NodeSecurityId nodeParentId, AccessControlNodeType nodeType, Int32 nodeKind)
        {
            // Stores nodeKind exactly as given, with no range check. For a system project it holds
            // the value that the NodeKind property comment describes.
            this.NodeId = nodeId;
            this.NodeName = nodeName;
            this.NodeParentId = nodeParentId;
            this.NodeType = nodeType;
            this.NodeKind = nodeKind;
        }

        #endregion

        /// <summary>
        /// ノードIDを取得する
        /// </summary>
        /// <value>ノードID</value>
        public NodeSecurityId NodeId { get; private set; }

        /// <summary>
        /// ノード名を取得する
        /// </summary>
        /// <value>ノード名</value>
        public String NodeName { get; private set; }

        /// <summary>
        /// 親ノードIDを取得する
        /// </summary>
        /// <value>親ノードID</value>
        public NodeSecurityId NodeParentId { get; private set; }

        /// <summary>
        /// ノード種別を取得する
        /// </summary>
        /// <value>ノード種別</value>
        public AccessControlNodeType NodeType { get; private set; }

        /// <summary>
        /// ノード情報(システムプロジェクトの場合はSystemProjectInfoのGetTypeInfoで取得できる値)
        /// </summary>
        public Int32 NodeKind { get; private set; }

        /// <summary>
        /// このインスタンスの値を示す String を返します。
        /// </summary>
        /// <returns>
        ///   <see cref="T:System.String" /> が、このインスタンスの値を表します。
        /// </returns>
        public override string ToString()
        {
        
            // Formats with the invariant culture so log text does not change with the machine
            // locale. NodeType and NodeKind are not included in the output.
            return string.Format(CultureInfo.InvariantCulture,"NodeId={0}, NodeName={1}, ParentNodeId={2}", this.NodeId, this.NodeName, this.NodeParentId);
        }
    }
}
