namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
  /// <summary>
  /// Property item
  /// </summary>
  public enum PropertyItem
  {
    /// <summary>
    /// Module Name
    /// </summary>
    ModuleName = 0,

    /// <summary>
    /// Module Id
    /// </summary>
    ModuleId = 1,

    /// <summary>
    /// Display Name
    /// </summary>
    DisplayName = 2,

    /// <summary>
    /// Comment
    /// </summary>
    Comment = 3,

    /// <summary>
    /// Class Module Name
    /// </summary>
    ClassModuleName = 4,

    /// <summary>
    /// Global Module Name
    /// </summary>
    GlobalModuleName = 5,

    /// <summary>
    /// Assigned Station Name
    /// </summary>
    AssignedStationName = 6,

    /// <summary>
    /// Tag Name
    /// </summary>
    TagName = 7,

    /// <summary>
    /// Block Type
    /// </summary>
    BlockType = 8,

    /// <summary>
    /// Application Structure Path
    /// </summary>
    ApplicationStructurePath = 9,

    /// <summary>
    /// System Structure Path
    /// </summary>
    SystemStructurePath = 10,

    /// <summary>
    /// Element Name
    /// </summary>
    ElementName = 11,

    /// <summary>
    /// Type
    /// </summary>
    Type = 12,

    /// <summary>
    /// PID Tag Name
    /// </summary>
    PIDTagName = 13,

    /// <summary>
    /// Relative Path
    /// </summary>
    RelativePath = 14,

    /// <summary>
    /// Station Name
    /// </summary>
    StationName = 15,

    /// <summary>
    /// Station Type
    /// </summary>
    StationType = 16,

    /// <summary>
    /// Station Alias Name
    /// </summary>
    StationAliasName = 17,

    /// <summary>
    /// IP Address
    /// </summary>
    IPAddress = 18,

    /// <summary>
    /// Subnet Mask
    /// </summary>
    SubnetMask = 19,

    /// <summary>
    /// Object Name
    /// </summary>
    ObjectName = 20,

    /// <summary>
    /// Object Type
    /// </summary>
    ObjectType = 21,
  }
}
