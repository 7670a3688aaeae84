/*
 * Declares the checks that revision commands use and the factory for the SvnClientWrapperArgs that
 * several of those checks and most ISvnClientWrapper local-path calls take.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.RevisionServiceAccessorCommands
{
    /// <summary>The argument and state checks of the revision commands.</summary>
    internal interface ICheckHelper
    {
        /// <summary>
        /// By default file existence is checked and an empty target list is allowed; the bool
        /// reports the outcome, unlike the void checks below.
        /// </summary>
        bool CheckTargetsArgument(IEnumerable<Urp> targets, bool shouldCheckFileExistence = true, bool shouldCheckIsEmpty = false);

        void ThrowExceptionIfNotInitialized();

        void ThrowExceptonIfOffline();

        void CheckChangeSetId(ChangeSetId changeSetId);

        void CheckWorkingCopyChangeSetId(ChangeSetId changeSetId, SvnClientWrapperArgs wrapperArgs);

        void CheckIfTargetIsUnderVersionControl(IEnumerable<Urp> targets, SvnClientWrapperArgs wrapperArgs);

        bool IsUnderVersionControl(string path, SvnClientWrapperArgs wrapperArgs);
    }

    /// <summary>Makes the arguments of the svn client wrapper, holding the working copy lock.</summary>
    internal interface ISvnClientWrapperArgsCreator
    {
        /// <summary>
        /// The overload with workingCopyPath names the working copy explicitly; progressNotifier is
        /// optional in both.
        /// </summary>
        SvnClientWrapperArgs GetSvnClientWrapperArgs(IInterProcessReaderWriterLock rwlock, CommitProgressNotifier progressNotifier = null);

        SvnClientWrapperArgs GetSvnClientWrapperArgs(IInterProcessReaderWriterLock rwlock, string workingCopyPath, CommitProgressNotifier progressNotifier = null);
    }
}
