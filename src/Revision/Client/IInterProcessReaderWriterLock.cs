using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client
{
    /// <summary>A reader/writer lock on a working copy, shared by the processes that use it.</summary>
    internal interface IInterProcessReaderWriterLock : IDisposable
    {
        bool TryEnterUpgradeableReadLock(int millisecondsTimeout, EventHandler<ProgressEventArgs> progressHandler);

        void ExitUpgradeableReadLock();

        bool TryEnterWriteLock(int millisecondsTimeout, EventHandler<ProgressEventArgs> progressHandler);

        void ExitWriteLock();
    }

    /// <summary>Makes the inter-process locks of working copies.</summary>
    internal interface IInterProcessReaderWriterLockCreator
    {
        void Initialize();

        IInterProcessReaderWriterLock Create();

        IInterProcessReaderWriterLock Create(string workingCopyPath);
    }

    /// <summary>What the retry loop does after an svn error.</summary>
    internal enum ActionAfterException
    {
        Rethrow,
        Continue,
        ContinueWithoutCleanup,
    }
}
