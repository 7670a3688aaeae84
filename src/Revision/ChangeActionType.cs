namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
  /// <summary>
  /// Change action type
  /// </summary>
  public enum ChangeActionType
  {
    /// <summary>
    /// None
    /// </summary>
    None,

    /// <summary>
    /// Modify
    /// </summary>
    Modify,

    /// <summary>
    /// Add
    /// </summary>
    Add,

    /// <summary>
    /// Delete
    /// </summary>
    Delete,

    /// <summary>
    /// Replace
    /// </summary>
    Replace
  }
}
