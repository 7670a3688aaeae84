namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
    using System.Runtime.Serialization;

    /// <summary>
    /// グラフィック シートの識別値を表現するドメインクラスの実装
    /// </summary>
    [DataContract]
    public class GraphicSheetId
    {
        /// <summary>
        /// 識別値
        /// </summary>
        [DataMember]
        public long Id { get; private set; }

        /// <summary>
        /// Emptyを判断するための定数
        /// </summary>
        private const long EmptyId = 0;

        /// <summary>
        /// グラフィック シートの識別値を表現するドメインクラスの実装を生成するコンストラクタ
        /// </summary>
        /// <param name="id">識別値</param>
        public GraphicSheetId(long id)
        {
            // An id of 0 is accepted but makes IsEmpty return true.
            this.Id = id;
        }

        /// <summary>
        /// IDが空値かどうかを確認するメソッド
        /// </summary>
        public bool IsEmpty()
        {
            // Reads as empty for any instance whose Id is 0.
            return this.Id == EmptyId;
        }

        /// <summary>
        /// ローカル変数の初期化のための読み取り専用フィールド
        /// </summary>
        public static readonly GraphicSheetId Empty = new GraphicSheetId(EmptyId);
    }
}
