using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.Graphic {
    /// <summary>
    /// This class indicates a tag and its data item referred to by a graphic.
    /// </summary>
    [DataContract]
    public class TagItem : ITagItem {
        [DataMember]
        public string TagName { get; private set; }

        [DataMember]
        public string DataItemName { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="TagItem"/> class.
        /// </summary>
        /// <param name="tagName">The tag name.</param>
        /// <param name="dataItemName">The data item name.</param>
        public TagItem(string tagName, string dataItemName) {
            this.TagName = tagName;
            this.DataItemName = dataItemName;
        }
    }
}
