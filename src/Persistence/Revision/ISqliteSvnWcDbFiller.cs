namespace Welbetor.IA.daltaRix.ChronusENG.Services.Persistence.Revision
{
  using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Commands;

  /// <summary>
  /// SQLite SVN wc.db filler
  /// </summary>
  public interface ISqliteSvnWcDbFiller
  {
    /// <summary>
    /// Gets the 'pristine' folder size.
    /// </summary>
    /// <param name="sdbFilePath">.sdb file path (/path/to/wc.db)</param>
    /// <returns>CacheFolderSize</returns>
    CacheFolderSize GetPristineFolderSize(string sdbFilePath);

    /// <summary>
    /// Gets the 'pristine' table Unreferenced columns sum.
    /// </summary>
    /// <param name="sdbFilePath">.sdb file path (/path/to/wc.db)</param>
    /// <returns>'pristine' table Unreferenced columns sum</returns>
    long GetPristineUnreferencedCounts(string sdbFilePath);

    /// <summary>
    /// Gets the 'NODES' table record counts.
    /// </summary>
    /// <param name="sdbFilePath">.sdb file path (/path/to/wc.db)</param>
    /// <returns>'NODES' table record counts</returns>
    long GetNodeCounts(string sdbFilePath);
  }
}
