namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums
{
    /// <summary>
    /// Kind of a tag in a tag parameter table. The tag parameter file stores it by name.
    /// </summary>
    public enum ChronusTagType
    {
        /// <summary>Tag of a subordinate (basic) model.</summary>
        BasicSubordinateTag,

        /// <summary>Device tag of a DCS.</summary>
        Device_Dcs,

        /// <summary>Reference tag of a DCS.</summary>
        ReferenceTag_Dcs
    }
}
