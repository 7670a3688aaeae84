using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    /// <summary>
    ///   通信IO定義情報クラス。
    /// </summary>
    public class SCSCommIOInfo : ISCSCommIOInfo
    {
        #region プロパティ

        /// <summary>
        ///   名称。
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        ///   通信IOタイプ。
        /// </summary>
        public CommIOType Type { get; private set; }

        /// <summary>
        ///   生成状態。
        /// </summary>
        public string GenerationStatus { get; private set; }

        /// <summary>
        ///   関連URP
        /// </summary>
        public Urp RelatedUrp { get; private set; }

        #endregion

        #region メソッド

        /// <summary>
        ///   コンストラクタ。
        /// </summary>
        /// <param name="name">通信IO名称</param>
        /// <param name="type">通信IO定義情報</param>
        /// <param name="generationStatus">生成ステータス</param>
        /// <param name="relatedUrp">関連するURP情報へのリンク</param>
        public SCSCommIOInfo(string name, CommIOType type, string generationStatus, Urp relatedUrp)
        {
            // No argument is checked, so any property may hold null.
            this.Name = name;
            this.Type = type;
            this.GenerationStatus = generationStatus;
            this.RelatedUrp = relatedUrp;
        }

        #endregion
    }
}
