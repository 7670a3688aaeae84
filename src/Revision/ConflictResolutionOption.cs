namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
  /// <summary>
  /// Conflict Resolution Option
  /// </summary>
  public enum ConflictResolutionOption
  {
    /// <summary>
    /// Server version (Repository version)
    /// </summary>
    Server,

    /// <summary>
    /// WorkingCopy version (Original version)
    /// </summary>
    WorkingCopy
  }
}
