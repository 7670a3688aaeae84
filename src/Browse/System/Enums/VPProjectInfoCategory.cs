namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums
{
    /// <summary>
    /// Category of Virtual Project information.
    /// </summary>
    public enum VPProjectInfoCategory
    {
        /// <summary>Common information.</summary>
        Common = 0,

        /// <summary>Batch information.</summary>
        Batch
    }
}
