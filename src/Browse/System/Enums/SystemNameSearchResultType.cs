namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums
{
    /// <summary>
    /// Type of the system name search result.
    /// </summary>
    public enum SystemNameSearchResultType
    {
        // IOList
        /// <summary>IOList.</summary>
        IOList = 0,

        /// <summary>Communication data list.</summary>
        CommDataList = 1,

        /// <summary>Safety IO list.</summary>
        SafetyIOList = 2,

        // ProjectGroup
        /// <summary>System project.</summary>
        SystemProject = 3,

        /// <summary>Station.</summary>
        Station = 4,

        // IOM
        /// <summary>IOM.</summary>
        IOM = 5,

        /// <summary>IOM node.</summary>
        IOMNode = 6,

        /// <summary>IO module.</summary>
        IOModule = 7,

        /// <summary>Drawing module.</summary>
        DrawingModule = 8,

        // Safety Comm IO
        SafetyCommDataList = 9,

        // Common switch
        CommonSwitch = 10,

        // Global switch
        GlobalSwitch = 11,

        // Annunciator message
        AnnunciatorMessage = 12,

        // Signal event message
        SignalEventMessage = 13,

        // Operator guide message
        OperatorGuideMessage = 14,

        // Printout message
        PrintoutMessage = 15,

        //IODefinition
        IODefinition = 16,

        //CommIO
        CommIO = 17,

        //Sequence Library
        SequenceLibrary = 18,
    }
}
