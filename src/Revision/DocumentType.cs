namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
  /// <summary>
  /// Document type
  /// </summary>
  public enum DocumentType
  {
    /// <summary>
    /// Unspecified
    /// </summary>
    Unspecified,

    /// <summary>
    /// AlarmProfile
    /// </summary>
    AlarmProfile,

    /// <summary>
    /// ApplicationModule
    /// </summary>
    ApplicationModule,

    /// <summary>
    /// ClassModule
    /// </summary>
    ClassModule,

    /// <summary>
    /// Document
    /// </summary>
    Document,

    /// <summary>
    /// Modpack
    /// </summary>
    Modpack,

    /// <summary>
    /// SystemStructure
    /// </summary>
    SystemStructure,

    /// <summary>
    /// Grid Rule
    /// </summary>
    GridRule,

    /// <summary>
    /// Library
    /// </summary>
    Library
  }
}
