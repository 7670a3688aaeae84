using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Identifies a label; its string form names the label's folder.
    /// </summary>
    [DataContract]
    public class LabelId : GuidBase
    {
        public LabelId(Guid id)
            : base(id)
        {
        }

        /// <summary>
        /// Gets the Guid of the label.
        /// </summary>
        public Guid Value
        {
            get { return this.Id; }
        }
    }
}
