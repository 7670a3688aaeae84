namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
  /// <summary>
  /// The Depth of Changes
  /// </summary>
  public enum Depth
  {
    /// <summary>
    /// TargetOnly
    /// </summary>
    TargetOnly,

    /// <summary>
    /// TargetAndFiles
    /// </summary>
    TargetAndFiles,

    /// <summary>
    /// TargetAndFilesAndFolders
    /// </summary>
    TargetAndFilesAndFolders,

    /// <summary>
    /// Infinity
    /// </summary>
    Infinity
  }
}
