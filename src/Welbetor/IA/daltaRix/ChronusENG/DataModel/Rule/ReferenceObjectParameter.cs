namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Rule
{
    /// <summary>
    /// Parameter of an object an expression refers to.
    /// </summary>
    public class ReferenceObjectParameter
    {
        /// <summary>
        /// Gets or sets how the value refers to its target.
        /// </summary>
        public ReferenceObjectParameterType ValueType { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public string Value { get; set; }
    }
}
