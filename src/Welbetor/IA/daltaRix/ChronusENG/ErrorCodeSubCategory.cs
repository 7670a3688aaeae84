namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// The part of the system that raised an error; the first half of an <see cref="ErrorCode"/>.
    /// </summary>
    public enum ErrorCodeSubCategory : ushort
    {
        PersistenceError = 0x0001,
        ServerAccessLib = 0x0002,
        Security = 0x0010,
        Validation = 0x0011,
        ServerManager = 0x0020,
        ProjectManagementService = 0x0021,
        RemoteFileManagementService = 0x0022,
        RevisionService = 0x0030,
        ServerServiceRevisionService = 0x0031,
        BrowseService = 0x0040,
        ServerServiceBrowseService = 0x0041,
        EngineeredService = 0x0050,
        ServerServiceEngineeredService = 0x0051,
        FileSync = 0x0060,
    }
}
