using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.AccessControl
{
    /// <summary>
    /// ノードスコープIDを表す公開クラス。
    /// </summary>
    [DataContract]
    public class NodeScopeId
    {
        /// <summary>
        /// IDを取得する
        /// </summary>
        /// <value>ID</value>
        [DataMember]
        public int Id
        {
            // No equality override exists here, so two NodeScopeId objects with the same Id are
            // equal only by reference.
            get;
            private set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NodeScopeId" /> class.
        /// </summary>
        /// <param name="scopeId">The scope id.</param>
        public NodeScopeId(int scopeId)
        {
            // Any int is accepted. 0 is the value used for a default or new scope.
            this.Id = scopeId;
        }
    }
}
