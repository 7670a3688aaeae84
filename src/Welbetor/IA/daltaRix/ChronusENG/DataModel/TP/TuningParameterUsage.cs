namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.TP
{
    /// <summary>
    /// Usage of a tuning parameter.
    /// </summary>
    public enum TuningParameterUsage
    {
        /// <summary>No usage.</summary>
        None = 0
    }
}
