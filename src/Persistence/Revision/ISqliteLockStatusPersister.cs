namespace Welbetor.IA.daltaRix.ChronusENG.Services.Persistence.Revision
{
  using System;
  using System.Collections.Generic;
  using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

  /// <summary>
  /// Sqlite LockStatus Updater
  /// </summary>
  public interface ISqliteLockStatusPersister : ISqliteLockStatusFiller
  {
    /// <summary>
    /// Update lock
    /// </summary>
    /// <param name="upi">Target upi</param>
    /// <param name="lockerInfo">Locker info</param>
    /// <param name="paths">Target paths</param>
    /// <param name="isLightLock">Is light Lock</param>
    /// <param name="lockedDateTimeNow">datetime</param>
    void UpdateLock(UniversalProjectId upi, LockerInfo lockerInfo, IEnumerable<Rpr> paths, bool isLightLock, DateTime lockedDateTimeNow);

    /// <summary>
    /// Delete lock
    /// </summary>
    /// <param name="upi">Target upi</param>
    /// <param name="lockerInfo">Locker info</param>
    /// <param name="paths">Target paths</param>
    void DeleteLock(UniversalProjectId upi, LockerInfo lockerInfo, IEnumerable<Rpr> paths);

    /// <summary>
    /// Update lock count
    /// </summary>
    /// <param name="upi">Target upi</param>
    /// <param name="lockerInfo">Locker info</param>
    /// <param name="lockCount">Lock count</param>
    void UpdateLockCount(UniversalProjectId upi, LockerInfo lockerInfo, LockCount lockCount);

    /// <summary>
    /// Update locker
    /// </summary>
    /// <param name="upi">Target upi</param>
    /// <param name="lockerInfo">Locker info</param>
    /// <param name="paths">Lock target paths</param>
    void UpdateLocker(UniversalProjectId upi, LockerInfo lockerInfo, LockerLockedPaths paths);

    /// <summary>
    /// Delete locker
    /// </summary>
    /// <param name="upi">Target upi</param>
    /// <param name="lockerInfo">Locker info</param>
    void DeleteLocker(UniversalProjectId upi, LockerInfo lockerInfo);
  }
}
