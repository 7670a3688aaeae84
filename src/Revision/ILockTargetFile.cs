namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
  /// <summary>
  /// Interface of lock target file
  /// </summary>
  public interface ILockTargetFile
  {
    /// <summary>
    /// Gets the path of this instance.
    /// </summary>
    Rpr Path { get; }

    /// <summary>
    /// Gets the NodeKind.
    /// </summary>
    NodeKind NodeKind { get; }
  }
}
