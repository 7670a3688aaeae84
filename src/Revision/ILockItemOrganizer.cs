namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
  /// <summary>
  /// Interface of lock item organized
  /// </summary>
  public interface ILockItemOrganizer
  {
    /// <summary>
    /// Organize to Browser group
    /// </summary>
    /// <returns>OrganizedCommitItemSet</returns>
    IOrganizedLockItemSet Organize();
  }
}
