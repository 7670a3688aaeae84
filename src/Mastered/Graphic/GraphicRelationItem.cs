using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.Graphic {
    /// <summary>
    /// This class indicates a relation of a graphic (object or trend display) to a tag of a
    /// control logic.
    /// </summary>
    [DataContract]
    [KnownType(typeof(GraphicDefinition))]
    [KnownType(typeof(TagItem))]
    public class GraphicRelationItem : IGraphicRelationItem {
        [DataMember]
        public IGraphicDefinition Definition { get; private set; }

        [DataMember]
        public string Expression { get; private set; }

        [DataMember]
        public int SetNumber { get; private set; }

        [DataMember]
        public ITagItem TagItem { get; private set; }

        [DataMember]
        public SystemProjectId SystemProjectId { get; private set; }

        [DataMember]
        public StationName StationName { get; private set; }

        [DataMember]
        public bool IsExistElement { get; private set; }

        [DataMember]
        public string Comment { get; private set; }

        [DataMember]
        public string ElementNumber { get; private set; }

        [DataMember]
        public string ModuleId { get; private set; }

        [DataMember]
        public string ApplicationStructurePath { get; private set; }

        [DataMember]
        public string SystemStructurePath { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="GraphicRelationItem"/> class. The comment,
        /// the module id and the structure paths come with <see cref="AddProperty"/>.
        /// </summary>
        public GraphicRelationItem(IGraphicDefinition definition, string expression, int setNumber, ITagItem tagItem,
            SystemProjectId systemProjectId, StationName stationName, bool isExistElement, string elementNumber) {
            this.Definition = definition;
            this.Expression = expression;
            this.SetNumber = setNumber;
            this.TagItem = tagItem;
            this.SystemProjectId = systemProjectId;
            this.StationName = stationName;
            this.IsExistElement = isExistElement;
            this.ElementNumber = elementNumber;
        }

        /// <summary>
        /// Takes the comment, the module id and the structure paths from the property; items the
        /// property does not hold stay as they are.
        /// </summary>
        public void AddProperty(IDictionary<PropertyItem, string> property) {
            string value;
            if (property.TryGetValue(PropertyItem.Comment, out value)) {
                this.Comment = value;
            }
            if (property.TryGetValue(PropertyItem.ModuleId, out value)) {
                this.ModuleId = value;
            }
            if (property.TryGetValue(PropertyItem.ApplicationStructurePath, out value)) {
                this.ApplicationStructurePath = value;
            }
            if (property.TryGetValue(PropertyItem.SystemStructurePath, out value)) {
                this.SystemStructurePath = value;
            }
        }
    }
}
