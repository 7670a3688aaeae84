namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums
{
    
    /// <summary>
    /// Station category.
    /// </summary>
    public enum RSProjectStationCategory
    {
        /// <summary>None.</summary>
        None = 0,

        /// <summary>SCS.</summary>
        SCS  = 1
    }
}
