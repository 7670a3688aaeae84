namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    /// <summary>
    /// System browse definition.
    /// </summary>
    public class SystemBrowseDefinition
    {
        /// <summary>Station type declared "None".</summary>
        public const string STATION_TYPE_NONE = "None";
    }
}
