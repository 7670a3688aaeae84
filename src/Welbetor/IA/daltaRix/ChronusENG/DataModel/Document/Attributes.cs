using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Document
{
    /// <summary>
    /// Attributes of an FDS document: general information, summary and custom fields.
    /// </summary>
    [DataContract]
    public class Attributes
    {
        /// <summary>
        /// Gets or sets the general information.
        /// </summary>
        [DataMember]
        public General General { get; set; }

        /// <summary>
        /// Gets or sets the summary information.
        /// </summary>
        [DataMember]
        public Summary Summary { get; set; }

        /// <summary>
        /// Gets or sets the custom fields.
        /// </summary>
        [DataMember]
        public CustomFields CustomFields { get; set; }
    }
}
