using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Document
{
    /// <summary>
    /// Contents of an FDS document's property file.
    /// </summary>
    [DataContract]
    public class FDSProperty
    {
        /// <summary>
        /// Gets or sets the attributes of the document.
        /// </summary>
        [DataMember]
        public Attributes Attributes { get; set; }
    }
}
