namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Rule
{
    /// <summary>
    /// How the value of a reference object parameter refers to its target.
    /// </summary>
    public enum ReferenceObjectParameterType
    {
        /// <summary>No reference.</summary>
        None = 0,

        /// <summary>The value names its target absolutely.</summary>
        Absolute,

        /// <summary>The value names its target relative to the module.</summary>
        Relative
    }
}
