namespace Welbetor.IA.daltaRix.ChronusENG.Services.Persistence.Revision
{
  using System.Collections.Generic;
  using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

  /// <summary>
  /// Sqlite LockStatus Getter
  /// </summary>
  public interface ISqliteLockStatusFiller
  {
    /// <summary>
    /// Get Lock status
    /// </summary>
    /// <param name="upi">Target upi</param>
    /// <param name="paths">Target path</param>
    /// <param name="isRecursive">Is recursive</param>
    /// <param name="lockerInfo">Target locker</param>
    /// <returns>Lock status</returns>
    IDictionary<Rpr, LockStatus> GetLockStatus(UniversalProjectId upi, IEnumerable<Rpr> paths, bool isRecursive, LockerInfo lockerInfo);

    /// <summary>
    /// Get Locked paths
    /// </summary>
    /// <param name="upi">Target upi</param>
    /// <param name="lockerInfo">Target locker</param>
    /// <returns>Locked paths</returns>
    LockerLockedPaths GetLockedPaths(UniversalProjectId upi, LockerInfo lockerInfo);

    /// <summary>
    /// Get Lock count
    /// </summary>
    /// <param name="upi">Target upi</param>
    /// <param name="lockerInfo">Target locker</param>
    /// <returns>Lock count</returns>
    LockCount GetLockCount(UniversalProjectId upi, LockerInfo lockerInfo);

    /// <summary>
    /// Get locker infos
    /// </summary>
    /// <param name="upi">Target for which locker belong</param>
    /// <returns>Locker infos</returns>
    IList<LockerInfo> GetLockerInfos(UniversalProjectId upi);
  }
}
