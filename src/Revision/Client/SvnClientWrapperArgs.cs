using SharpSvn;
using System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client
{
    /// <summary>
    /// Class SvnClientWrapper Constructor Arguments
    /// </summary>
    internal class SvnClientWrapperArgs
    {
        /// <summary>
        /// Gets the inter process wr lock.
        /// </summary>
        public IInterProcessReaderWriterLock RwLock { get; private set; }

        /// <summary>
        /// WorkingCopyのルートディレクトリへのパス
        /// Gets the path to the root directory of the WorkingCopy.
        /// </summary>
        public string WorkingCopyPath { get; private set; }

        /// <summary>
        /// CL-Serverで生成されるWorkingCopyのID
        /// Gets the working copy IDentifier.
        /// </summary>
        public WorkingCopyId WorkingCopyId { get; private set; }

        /// <summary>
        /// リポジトリ追加操作に使用するリポジトリのルートURL
        /// Gets the repository root URI.
        /// </summary>
        public Uri RepositoryRootUri { get; private set; }

        /// <summary>
        /// 進捗通知イベントハンドラ
        /// Gets the progress handler.
        /// </summary>
        public EventHandler<ProgressEventArgs> ProgressHandler { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SvnClientWrapperArgs" /> class.
        /// </summary>
        /// <param name="rwLock">The inter process wr lock.</param>
        /// <param name="workingCopyPath">The path to the root directory of the WorkingCopy.</param>
        /// <param name="workingCopyId">The working copy IDentifier.</param>
        /// <param name="repositoryRootUri">The repository root URI.</param>
        /// <param name="progressHandler">The progress handler.</param>
        /// <exception cref="System.ArgumentNullException">rwLock</exception>
        /// <exception cref="System.ArgumentException">invalid WorkingCopy path is specified. - workingCopyPath</exception>
        /// <exception cref="System.ArgumentNullException">workingCopyPath</exception>
        public SvnClientWrapperArgs(IInterProcessReaderWriterLock rwLock, string workingCopyPath,
            WorkingCopyId workingCopyId, Uri repositoryRootUri,
            EventHandler<ProgressEventArgs> progressHandler = null)
        {
            // Every argument is validated before any property is assigned, so a failed check never
            // leaves a half-filled instance.
            if (rwLock == null)
            {
                throw new ArgumentNullException("rwLock");
            }

            // Null and empty paths are told apart: null throws ArgumentNullException, while an
            // empty string falls through to the ArgumentException below.
            if (workingCopyPath == null)
            {
                throw new ArgumentNullException("workingCopyPath");
            }
            // Only emptiness is rejected here; a whitespace-only or nonexistent path still passes
            // and is stored as given.
            if (string.IsNullOrEmpty(workingCopyPath))
            {
                throw new ArgumentException("invalid WorkingCopy path is specified.", "workingCopyPath");
            }

            // Unlike the path, the ids and the repository address get only a null check, with no
            // further validation of their content.
            ArgumentChecker.CheckNull(workingCopyId, "workingCopyId");
            ArgumentChecker.CheckNull(repositoryRootUri, "repositoryRootUri");

            RwLock = rwLock;
            WorkingCopyPath = workingCopyPath;
            WorkingCopyId = workingCopyId;
            RepositoryRootUri = repositoryRootUri;
            // A null progress handler is allowed and stored unchanged, so anything that reads
            // ProgressHandler must handle null.
            ProgressHandler = progressHandler;
        }
    }
}
