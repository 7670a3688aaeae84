using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.Graphic {
    /// <summary>
    /// This class indicates the information of a graphic object.
    /// </summary>
    [DataContract]
    [KnownType(typeof(GraphicObjectProperty))]
    [KnownType(typeof(GraphicObjectRelation))]
    [KnownType(typeof(GraphicObjectResult))]
    public class GraphicObjectResult : IGraphicObjectResult {
        /// <summary>
        /// Gets the graphic object property.
        /// </summary>
        /// <value>
        /// The property.
        /// </value>
        [DataMember]
        public IGraphicObjectProperty Property { get; private set; }

        /// <summary>
        /// Gets the graphic object relations.
        /// </summary>
        /// <value>
        /// The relations.
        /// </value>
        [DataMember]
        public IList<IGraphicObjectRelation> Relations { get; private set; }

        /// <summary>
        /// Gets the graphic object child objects.
        /// </summary>
        /// <value>
        /// The child objects.
        /// </value>
        [DataMember]
        public IList<IGraphicObjectResult> ChildObjects { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="GraphicObjectResult"/> class.
        /// </summary>
        /// <param name="property">The property.</param>
        public GraphicObjectResult(IGraphicObjectProperty property) {
            // Relations and ChildObjects start empty, so callers can enumerate them without null
            // checks.
            this.Property = property;
            this.Relations = new List<IGraphicObjectRelation>();
            this.ChildObjects = new List<IGraphicObjectResult>();
        }

        /// <summary>
        /// Sets the child objects.
        /// </summary>
        /// <param name="graphicObjectResults">The graphic object results.</param>
        public void SetChildObjects(IList<IGraphicObjectResult> graphicObjectResults) {
            // Replaces the whole list by reference without copying it. Passing null makes
            // ChildObjects null.
            this.ChildObjects = graphicObjectResults;
        }
    }
}
