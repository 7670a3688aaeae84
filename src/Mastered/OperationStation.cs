/*
 * Holds one operation station as a data contract: its name, id and comment, plus the graphic
 * sheets and trend acquisitions that belong to it. The KnownType attributes let the serializer
 * bring back the concrete GraphicSheet and TrendAcquisition objects stored behind the interface
 * lists.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.Graphic;

    /// <summary>
    /// オペレーションステーションと、そのグラフィックシート及びトレンド収集を表現するドメインクラスの実装
    /// </summary>
    [DataContract]
    [KnownType(typeof(GraphicSheet))]
    [KnownType(typeof(TrendAcquisition))]
    public class OperationStation : IOperationStation
    {
        [DataMember]
        public StationName Name { get; private set; }

        [DataMember]
        public StationId Id { get; private set; }

        [DataMember]
        public string Comment { get; private set; }

        /// <summary>
        /// Only the constructor sets this list in code. It is the caller's own list, so later edits
        /// made through either reference show up in both places.
        /// </summary>
        [DataMember]
        public IList<IGraphicSheet> GraphicSheets { get; private set; }

        [DataMember]
        public IList<ITrendAcquisition> TrendAcquisitions { get; private set; }

        /// <summary>
        /// The lists are kept by reference.
        /// </summary>
        public OperationStation(StationName name, StationId id, string comment, IList<IGraphicSheet> graphicSheets, IList<ITrendAcquisition> trendAcquisitions)
        {
            this.Name = name;
            this.Id = id;
            this.Comment = comment;
            // Nothing here checks for null, so a null list is stored as null.
            this.GraphicSheets = graphicSheets;
            this.TrendAcquisitions = trendAcquisitions;
        }
    }
}
