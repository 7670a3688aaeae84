namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
    using System.Runtime.Serialization;

    /// <summary>
    /// グラフィック シート オブジェクトの識別値を表現するドメインクラスの実装
    /// </summary>
    [DataContract]
    public class GraphicObjectId
    {
        /// <summary>
        /// Zero marks the empty id, so a real object id of 0 cannot be told apart from Empty.
        /// </summary>
        [DataMember]
        public long Id { get; private set; }

        /// <summary>
        /// Emptyを判断するための定数
        /// </summary>
        private const long EmptyId = 0;

        /// <summary>
        /// グラフィック シート オブジェクトの識別値を表現するドメインクラスの実装を生成するコンストラクタ
        /// </summary>
        /// <param name="id">識別値</param>
        public GraphicObjectId(long id)
        {
            this.Id = id;
        }

        /// <summary>
        /// IDが空値かどうかを確認するメソッド
        /// </summary>
        public bool IsEmpty()
        {
            // Compares only the value, so any instance with Id 0 counts as empty, not just the
            // shared Empty field.
            return this.Id == EmptyId;
        }

        /// <summary>
        /// ローカル変数の初期化のための読み取り専用フィールド
        /// </summary>
        public static readonly GraphicObjectId Empty = new GraphicObjectId(EmptyId);
    }
}
