using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.Graphic {
    /// <summary>
    /// This class indicates a graphic sheet and its top-level graphic objects.
    /// </summary>
    [DataContract]
    [KnownType(typeof(GraphicObject))]
    public class GraphicSheet : IGraphicSheet {
        [DataMember]
        public GraphicSheetName Name { get; private set; }

        [DataMember]
        public GraphicSheetId Id { get; private set; }

        [DataMember]
        public IList<IGraphicObject> GraphicObjects { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="GraphicSheet"/> class. The list is kept by
        /// reference.
        /// </summary>
        public GraphicSheet(GraphicSheetName name, GraphicSheetId id, IList<IGraphicObject> graphicObjects) {
            this.Name = name;
            this.Id = id;
            this.GraphicObjects = graphicObjects;
        }
    }
}
