using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Rule
{
    /// <summary>
    /// Object an expression refers to.
    /// </summary>
    public class ReferenceObject
    {
        /// <summary>
        /// Gets or sets the parameters of the object.
        /// </summary>
        public IList<ReferenceObjectParameter> RefObjectParameters { get; set; }
    }
}
