/*
 * Holds one trend display as a data contract: its name, type, comment and the relations that tie
 * it to tags. KnownType lets the serializer bring back GraphicRelationItem behind
 * IGraphicRelationItem.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.Graphic;

    /// <summary>
    /// トレンド表示と、その関連を表現するドメインクラスの実装
    /// </summary>
    [DataContract]
    [KnownType(typeof(GraphicRelationItem))]
    public class TrendDisplay : ITrendDisplay
    {
        [DataMember]
        public TrendDisplayName Name { get; private set; }

        /// <summary>
        /// This is a free string, and the constructor does not check its value.
        /// </summary>
        [DataMember]
        public string Type { get; private set; }

        [DataMember]
        public string Comment { get; private set; }

        /// <summary>
        /// Holds the caller's own list without a null check, so edits made through either reference
        /// show up here too.
        /// </summary>
        [DataMember]
        public IList<IGraphicRelationItem> Relations { get; private set; }

        /// <summary>
        /// The list is kept by reference.
        /// </summary>
        public TrendDisplay(TrendDisplayName name, string type, string comment, IList<IGraphicRelationItem> relations)
        {
            this.Name = name;
            this.Type = type;
            this.Comment = comment;
            this.Relations = relations;
        }
    }
}
