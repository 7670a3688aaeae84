using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.Graphic {
    /// <summary>
    /// This class indicates a relation element of a graphic object.
    /// </summary>
    [DataContract]
    public class GraphicDefinition: IGraphicDefinition {
        /// <summary>
        /// Gets the type.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        [DataMember]
        public string Type { get; private set; }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        [DataMember]
        public string Value { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="GraphicDefinition"/> class.
        /// </summary>
        /// <param name="type">The type.</param>
        public GraphicDefinition(string type): this(type, string.Empty) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GraphicDefinition"/> class.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="value">The value.</param>
        public GraphicDefinition(string type, string value) {
            // The single-argument constructor passes an empty value, so Value is never null
            // through that path.
            this.Type = type;
            this.Value = value;
        }
    }
}
