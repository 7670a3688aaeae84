/*
 * Holds a trend acquisition as a data contract: its name, its id and the trend displays it feeds.
 * KnownType lets the serializer bring back TrendDisplay behind ITrendDisplay.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// トレンド収集と、そのトレンド表示を表現するドメインクラスの実装
    /// </summary>
    [DataContract]
    [KnownType(typeof(TrendDisplay))]
    public class TrendAcquisition : ITrendAcquisition
    {
        [DataMember]
        public TrendAcquisitionName Name { get; private set; }

        [DataMember]
        public TrendAcquisitionId Id { get; private set; }

        /// <summary>
        /// Holds the caller's own list without a null check, so edits made through either reference
        /// show up here too.
        /// </summary>
        [DataMember]
        public IList<ITrendDisplay> TrendDisplays { get; private set; }

        /// <summary>
        /// The list is kept by reference.
        /// </summary>
        public TrendAcquisition(TrendAcquisitionName name, TrendAcquisitionId id, IList<ITrendDisplay> trendDisplays)
        {
            this.Name = name;
            this.Id = id;
            this.TrendDisplays = trendDisplays;
        }
    }
}
