namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    /// <summary>
    /// Column value search target kind.
    /// </summary>
    public enum SearchByColumnValueTargetKind
    {
        /// <summary>
        /// None.
        /// </summary>
        None = 0,

        /// <summary>
        /// IO list.
        /// </summary>
        IOList,

        /// <summary>
        /// Communication data list.
        /// </summary>
        CommDataList,

        /// <summary>
        /// Safety IO list.
        /// </summary>
        SafetyIOList,

        /// <summary>
        /// Safety communication data list.
        /// </summary>
        SafetyCommDataList,

        /// <summary>
        /// Common switch.
        /// </summary>
        CommonSwitch,

        /// <summary>
        /// Global switch.
        /// </summary>
        GlobalSwitch,

        /// <summary>
        /// Annunciator message.
        /// </summary>
        AnnunciatorMessage,

        /// <summary>
        /// Signal event message.
        /// </summary>
        SignalEventMessage,

        /// <summary>
        /// Operator guide message.
        /// </summary>
        OperatorGuideMessage,

        /// <summary>
        /// Printout message.
        /// </summary>
        PrintoutMessage,
    }
}
