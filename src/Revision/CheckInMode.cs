namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
  /// <summary>
  /// CheckInMode
  /// </summary>
  public enum CheckInMode
  {
    /// <summary>
    /// Normal
    /// </summary>
    Normal,

    /// <summary>
    /// Revision Up
    /// </summary>
    RevisionUp
  }
}
