using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document
{
    /// <summary>
    /// デヴィエーションレポートの情報のIF
    /// </summary>
    public interface IDeviationReportInfo
    {
        /// <summary>
        /// デヴィエーションレポートの名前
        /// </summary>
        string Name { get; }
        /// <summary>
        /// デヴィエーションレポートのコメント
        /// </summary>
        string Comment { get; }
        /// <summary>
        /// デヴィエーションレポートのサマリー
        /// </summary>
        string Summary { get; }
        /// <summary>
        /// デヴィエーションレポートのID
        /// </summary>
        DeviationReportId id { get; }
        /// <summary>
        /// このノードに関連付けられるURPの集合を取得する
        /// </summary>
        IDeviationReportUrpSet RelatedUrpSet { get; }
        /// <summary>
        /// デヴィエーションレポートが生成済みかのフラグ
        /// </summary>
        bool HasGeneratedDeviationReport { get; }
    }

}
