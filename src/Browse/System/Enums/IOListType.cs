namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums
{
    /// <summary>
    /// IOList type.
    /// </summary>
    public enum IOListType
    {
        /// <summary>IOList.</summary>
        IOList             = 0,

        /// <summary>CommunicationDataList.</summary>
        CommunicationDataList     = 1,

        /// <summary>SafetyIOList.</summary>
        SafetyIOList          = 2,

        /// <summary>SafetyCommunicationDataList.</summary>
        SafetyCommDataList = 3,
    }
}
