namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums
{
    
    /// <summary>
    /// Station category.
    /// </summary>
    public enum VPProjectStationCategory
    {
        /// <summary>FCS.</summary>
        FCS = 0,

        /// <summary>HIS.</summary>
        HIS,

        /// <summary>BCVO.</summary>
        BCVO,

        /// <summary>BCVU.</summary>
        BCVU,

        /// <summary>CGW.</summary>
        CGW,

        /// <summary>SCS</summary>
        SCS,
        
        /// <summary>BCV</summary>
        BCV,

        /// <summary>STN</summary>
        STN,

        /// <summary>Other</summary>
        Other,

        /// <summary>UACS</summary>
        UACS
    }
}
