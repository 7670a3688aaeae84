using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Document
{
    /// <summary>
    /// General information of an FDS document.
    /// </summary>
    [DataContract]
    public class General
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the comment.
        /// </summary>
        [DataMember]
        public string Comment { get; set; }

        /// <summary>
        /// Gets or sets the file name of the template the document is made from.
        /// </summary>
        [DataMember]
        public string TemplateFileName { get; set; }
    }
}
