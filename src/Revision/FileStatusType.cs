namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
  /// <summary>
  /// FileStatus Enumeration
  /// </summary>
  public enum FileStatusType
  {
    /// <summary>
    /// Not Managed
    /// </summary>
    Non,

    /// <summary>
    /// Added File
    /// </summary>
    Added,

    /// <summary>
    /// Deleted File
    /// </summary>
    Deleted,

    /// <summary>
    /// Not Added, Not Deleted
    /// </summary>
    Handled
  }
}
