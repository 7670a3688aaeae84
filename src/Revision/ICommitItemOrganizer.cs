namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
  /// <summary>
  /// Interface of PCS Commit Item Organized to MC/TGW/ENG
  /// </summary>
  public interface ICommitItemOrganizer
  {
    /// <summary>
    /// Organize to Browser group or Engineered group
    /// </summary>
    /// <returns>OrganizedCommitItemSet</returns>
    IOrganizedCommitItemSet Organize();
  }
}
