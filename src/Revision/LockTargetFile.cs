using Welbetor.IA.daltaRix.ChronusENG.Services.Browse;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// ロックファイルのもととなるターゲットのファイル情報を保持するインターフェースの実装です
    /// </summary>
    public class LockTargetFile : ILockTargetFile
    {
        /// <summary>
        /// 対象のファイルのパスを取得します
        /// </summary>
        public Rpr Path { get; private set; }

        /// <summary>
        /// 対象のファイルの<see cref="NodeKind" />を取得します
        /// </summary>
        public NodeKind NodeKind { get; private set; }

        /// <summary>
        /// コンストラクタです
        /// </summary>
        /// <param name="path">Repository相対パスです</param>
        /// <param name="nodeKind">ファイル種別です</param>
        public LockTargetFile(Rpr path, NodeKind nodeKind)
        {
            // Values are stored unchecked; a null path is accepted.
            Path = path;
            NodeKind = nodeKind;
        }
    }
}
