namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Rule
{
    /// <summary>
    /// Expression of an action or a condition.
    /// </summary>
    public class Expression
    {
        /// <summary>
        /// Gets or sets the object the expression refers to.
        /// </summary>
        public ReferenceObject RefObject { get; set; }
    }
}
