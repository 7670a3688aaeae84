namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
  /// <summary>
  /// Defines the type of logical physical relation key
  ///
  /// </summary>
  public enum LogicalPhysicalRelationKeyType
  {
    /// <summary>
    /// Name
    ///
    /// </summary>
    PIDTagName,

    /// <summary>
    /// Element Nmae
    ///
    /// </summary>
    ElementName,
    /// <summary>
    /// IO TagName
    ///
    /// </summary>
    IOTagName,

    /// <summary>
    /// Module Name
    /// </summary>    
    ModuleName,
    /// <summary>
    /// Station Name
    /// </summary>    
    StationName,
    /// <summary>
    /// IOM Name
    /// </summary>    
    IOMName,
  }
}
