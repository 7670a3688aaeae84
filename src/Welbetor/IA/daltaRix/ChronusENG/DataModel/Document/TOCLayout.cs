using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Document
{
    /// <summary>
    /// Table of contents of an FDS document with its revision history.
    /// </summary>
    [DataContract]
    public class TOCLayout
    {
        /// <summary>
        /// Gets or sets the revision history.
        /// </summary>
        [DataMember]
        public Revisions Revisions { get; set; }

        /// <summary>
        /// Gets or sets the root of the table of contents.
        /// </summary>
        [DataMember]
        public TOCRoot TOCRoot { get; set; }

        /// <summary>
        /// Gets or sets the VP version the table of contents was made with.
        /// </summary>
        [DataMember]
        public string TOCVPVersion { get; set; }
    }
}
