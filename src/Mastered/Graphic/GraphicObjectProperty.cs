using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.Graphic {
    /// <summary>
    /// This class indicates a graphic object data.
    /// </summary>
    [DataContract]
    public class GraphicObjectProperty: IGraphicObjectProperty {
        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        [DataMember]
        public string Name { get; private set; }

        /// <summary>
        /// Gets the type.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        [DataMember]
        public string Type { get; private set; }

        /// <summary>
        /// Gets the comment.
        /// </summary>
        /// <value>
        /// The comment.
        /// </value>
        [DataMember]
        public string Comment { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="GraphicObjectProperty"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="type">The type.</param>
        /// <param name="comment">The comment.</param>
        public GraphicObjectProperty(string name, string type, string comment) {
            // Values are stored as given, and any of them may be null.
            this.Name = name;
            this.Type = type;
            this.Comment = comment;
        }
    }
}
