/*
 * Creates reader-writer locks for a working copy, with their state kept in the folder
 * ".svn/_lock4wcdb_" beneath it, the same folder the occupation creator uses. Initialize makes
 * that folder if it is missing. Create returns a GlobalInterProcessReaderWriterLock that polls
 * every 1000 ms. Create(string) builds, initializes and uses a fresh creator for another path.
 */
using System;
using System.IO;
using Welbetor.IA.daltaRix.ChronusENG.IO;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client
{
    internal class GlobalInterProcessReaderWriterLockCreator : IInterProcessReaderWriterLockCreator
    {
        /// <summary>
        /// Milliseconds between polls, passed to every lock this creator makes; no instance can
        /// change it.
        /// </summary>
        public const int DefaultRWLockFilePollingMsec = 1000;
        readonly string readerWriterLockFolderPath_;

        #region Initialize

        public GlobalInterProcessReaderWriterLockCreator(string workingCopyPath)
        {
            if (string.IsNullOrEmpty(workingCopyPath))
            {
                throw new ArgumentException("invalid path", "workingCopyPath");
            }

            this.readerWriterLockFolderPath_ = this.GetReaderWriterLockFolderPath(workingCopyPath);
        }

        #endregion

        #region IInterProcessReaderWriterLockCreator members

        /// <summary>
        /// Errors from Directory.CreateDirectory, such as denied access, reach the caller
        /// unhandled.
        /// </summary>
        public void Initialize()
        {
            if (Directory.Exists(this.readerWriterLockFolderPath_))
            {
                return;
            }

            Directory.CreateDirectory(this.readerWriterLockFolderPath_);
        }

        public IInterProcessReaderWriterLock Create()
        {
            return new GlobalInterProcessReaderWriterLock(this.readerWriterLockFolderPath_, DefaultRWLockFilePollingMsec);
        }

        /// <summary>
        /// The instance's own folder is ignored; only workingCopyPath decides where the lock lives.
        /// </summary>
        public IInterProcessReaderWriterLock Create(string workingCopyPath)
        {
            var creator = new GlobalInterProcessReaderWriterLockCreator(workingCopyPath);
            creator.Initialize();
            return creator.Create();
        }

        #endregion

        #region Helper methods

        string GetReaderWriterLockFolderPath(string workingCopyPath)
        {
            return PathExtension.Combine(workingCopyPath, ".svn", "_lock4wcdb_");
        }

        #endregion
    }
}
