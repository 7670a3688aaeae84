using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// システムプロジェクト登録ファイルのノード種類付きRepository相対パスです。
    /// </summary>
    [DataContract]
    public class RprAndNodeKind
    {
        /// <summary>
        /// Repository相対パスを取得します。
        /// </summary>
        [DataMember]
        public Rpr Rpr { get; private set; }

        /// <summary>
        /// システムプロジェクト登録ファイルのファイル種類を取得します。
        /// </summary>
        [DataMember]
        public NodeKind NodeKind { get; private set; }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="rpr">Repository相対パス</param>
        /// <param name="nodeKind">システムプロジェクト登録ファイルのファイル種類</param>
        public RprAndNodeKind(Rpr rpr, NodeKind nodeKind)
        {
            // Neither value is checked here; a null rpr is stored as is.
            Rpr = rpr;
            NodeKind = nodeKind;
        }
    }
}
