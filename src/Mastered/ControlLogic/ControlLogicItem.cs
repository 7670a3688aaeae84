using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.ControlLogic {
    /// <summary>
    /// This class indicates an item written in a control logic.
    /// </summary>
    [DataContract]
    public class ControlLogicItem : IControlLogicItem {
        /// <summary>
        /// Separates the tag or element name from the data item name in the full name.
        /// </summary>
        private const string DataItemSeparator = ".";

        [DataMember]
        public SystemProjectId SystemProjectId { get; private set; }

        [DataMember]
        public SystemProjectName SystemProjectName { get; private set; }

        [DataMember]
        public StationName StationName { get; private set; }

        [DataMember]
        public string TagName { get; private set; }

        [DataMember]
        public string ElementNumber { get; private set; }

        [DataMember]
        public string ElementType { get; private set; }

        [DataMember]
        public string InstrumentType { get; private set; }

        [DataMember]
        public string DataItemName { get; private set; }

        [DataMember]
        public string Comment { get; private set; }

        [DataMember]
        public string ModuleId { get; private set; }

        [DataMember]
        public string ApplicationStructurePath { get; private set; }

        [DataMember]
        public string SystemStructurePath { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ControlLogicItem"/> class. The module id,
        /// the comment and the structure paths come with <see cref="AddProperty"/>.
        /// </summary>
        public ControlLogicItem(SystemProjectId systemProjectId, SystemProjectName systemProjectName, StationName stationName,
            string tagName, string elementNumber, string elementType, string instrumentType, string dataItemName) {
            this.SystemProjectId = systemProjectId;
            this.SystemProjectName = systemProjectName;
            this.StationName = stationName;
            this.TagName = tagName;
            this.ElementNumber = elementNumber;
            this.ElementType = elementType;
            this.InstrumentType = instrumentType;
            this.DataItemName = dataItemName;
        }

        /// <summary>
        /// The tag name, or else the element name in its valid form, with the data item name
        /// after a dot when there is one; null when the item has neither a tag nor an element.
        /// </summary>
        public string FullName() {
            string name = this.TagName ?? ElementNameHelper.GetValidElementName(this.ElementNumber);
            if (string.IsNullOrEmpty(name)) {
                return null;
            }
            return string.IsNullOrEmpty(this.DataItemName) ? name : name + DataItemSeparator + this.DataItemName;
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
