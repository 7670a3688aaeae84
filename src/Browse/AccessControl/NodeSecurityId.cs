using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.AccessControl
{
    /// <summary>
    /// ノードセキュリティIDを表す公開クラス。
    /// </summary>
    [DataContract]
    public class NodeSecurityId
    {
        /// <summary>
        /// IDを取得する
        /// </summary>
        /// <value>ID</value>
        [DataMember]
        public int Id
        {
            // The private setter keeps the id fixed after construction, apart from serialization.
            get;
            private set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NodeSecurityId" /> class.
        /// </summary>
        /// <param name="nodeId">The node id.</param>
        public NodeSecurityId(int nodeId)
        {
            this.Id = nodeId;
        }

        /// <summary>
        /// このインスタンスが指定された <see cref="T:System.Object" /> と等しいかどうかを示す値を返します。
        /// </summary>
        /// <returns>
        ///   <c>true</c> obj パラメーターと現在のインスタンスが等しい場合。それ以外の場合は、<c>false</c> です。
        /// </returns>
        public override bool Equals(object obj)
        {
            // Equality depends only on Id, so two instances built from the same number are equal
            // and can be used interchangeably as dictionary keys.
            if (obj == null)
            {
                return false;
            }

            // A different type, including a subclass instance seen through another reference type,
            // compares unequal because the cast fails.
            NodeSecurityId id = obj as NodeSecurityId;
            if (id == null)
            {
                return false;
            }

            return this.Id.Equals(id.Id);
        }

        /// <summary>
        /// 現在の <see cref="T:System.Object" /> のハッシュ関数として機能します。
        /// </summary>
        /// <returns>
        /// このインスタンスのハッシュ コードを示す符号付き数値。
        /// </returns>
        public override int GetHashCode()
        {
            // The hash uses the same Id as Equals, which keeps the two consistent for hashing.
            return this.Id.GetHashCode();
        }

        /// <summary>
        /// このインスタンスの値を示す String を返します。
        /// </summary>
        /// <returns>
        ///   <see cref="T:System.String" /> が、このインスタンスの値を表します。
        /// </returns>
        public override string ToString()
        {
            // Uses the invariant culture so the text does not change with the locale. It also
            // feeds AccessControlNode.ToString.
            return this.Id.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
