namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
  /// <summary>
  /// Difference kind
  /// </summary>
  public enum DifferenceKind
  {
    /// <summary>
    /// Same
    /// </summary>
    Same,

    /// <summary>
    /// Contents
    /// </summary>
    Contents,

    /// <summary>
    /// Properties
    /// </summary>
    Properties,

    /// <summary>
    /// Contents and Properties
    /// </summary>
    ContentsAndProperties,

    /// <summary>
    /// Added
    /// </summary>
    Added,

    /// <summary>
    /// Deleted
    /// </summary>
    Deleted
  }
}
