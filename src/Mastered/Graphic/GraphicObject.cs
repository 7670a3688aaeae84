using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.Graphic {
    /// <summary>
    /// This class indicates a graphic object data.
    /// </summary>
    [DataContract]
    [KnownType(typeof(GraphicRelationItem))]
    public class GraphicObject : IGraphicObject {
        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        [DataMember]
        public GraphicObjectName Name { get; private set; }

        /// <summary>
        /// Gets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        [DataMember]
        public GraphicObjectId Id { get; private set; }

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
        /// Gets the relations.
        /// </summary>
        /// <value>
        /// The relations.
        /// </value>
        [DataMember]
        public IList<IGraphicRelationItem> Relations { get; private set; }

        /// <summary>
        /// Gets the child objects.
        /// </summary>
        /// <value>
        /// The child objects.
        /// </value>
        [DataMember]
        public IList<IGraphicObject> ChildObjects { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="GraphicObject" /> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="type">The type.</param>
        /// <param name="comment">The comment.</param>
        public GraphicObject(GraphicObjectName name, string type, string comment) :
            this(name, GraphicObjectId.Empty, type, comment, new List<IGraphicRelationItem>(), new List<IGraphicObject>()) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GraphicObject" /> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="id">The identifier.</param>
        /// <param name="type">The type.</param>
        /// <param name="comment">The comment.</param>
        public GraphicObject(GraphicObjectName name, GraphicObjectId id, string type, string comment) :
            this(name, id, type, comment, new List<IGraphicRelationItem>(), new List<IGraphicObject>()) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GraphicObject"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="id">The identifier.</param>
        /// <param name="type">The type.</param>
        /// <param name="comment">The comment.</param>
        /// <param name="relations">The relations.</param>
        /// <param name="childObjects">The child objects.</param>
        public GraphicObject(GraphicObjectName name, GraphicObjectId id, string type, string comment, IList<IGraphicRelationItem> relations, IList<IGraphicObject> childObjects) {
            // The lists are kept by reference. The shorter constructors supply fresh empty lists
            // and GraphicObjectId.Empty.
            this.Name = name;
            this.Id = id;
            this.Type = type;
            this.Comment = comment;
            this.Relations = relations;
            this.ChildObjects = childObjects;
        }
    }
}
