using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.Graphic {
    /// <summary>
    /// This class indicates an relation data in a graphic object.
    /// </summary>
    [DataContract]
    [KnownType(typeof(GraphicDefinition))]
    [KnownType(typeof(TagItem))]
    public class GraphicObjectRelation : IGraphicObjectRelation {
        /// <summary>
        /// Gets the definition.
        /// </summary>
        /// <value>
        /// The definition.
        /// </value>
        [DataMember]
        public IGraphicDefinition Definition { get; private set; }

        /// <summary>
        /// Gets the expression.
        /// </summary>
        /// <value>
        /// The expression.
        /// </value>
        [DataMember]
        public string Expression { get; private set; }

        /// <summary>
        /// Gets the tag items.
        /// </summary>
        /// <value>
        /// The tag items.
        /// </value>
        [DataMember]
        public IDictionary<int, IList<ITagItem>> TagItems { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="GraphicObjectRelation"/> class.
        /// </summary>
        /// <param name="definition">The definition.</param>
        /// <param name="expression">The expression.</param>
        public GraphicObjectRelation(IGraphicDefinition definition, string expression) {
            // TagItems starts as an empty dictionary and is filled by the caller. The integer key
            // is not interpreted in this class.
            this.Definition = definition;
            this.Expression = expression;
            this.TagItems = new Dictionary<int, IList<ITagItem>>();
        }
    }
}
