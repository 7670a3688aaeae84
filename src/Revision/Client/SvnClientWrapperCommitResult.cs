/*
 * Keeps the revision number and time of a commit, taken either from a SharpSvn SvnCommitResult or
 * given directly, and exposes the revision as a ChangeSetId.
 */
using SharpSvn;
using System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client
{
    internal class SvnClientWrapperCommitResult
    {
        readonly long revision_;
        readonly DateTime time_;

        public ChangeSetId ChangeSetId
        {
            get
            {
                // A new ChangeSetId is built from the stored revision on each read.
                return new ChangeSetId(this.revision_);
            }
        }

        public DateTime Time
        {
            get
            {
                return this.time_;
            }
        }

        public SvnClientWrapperCommitResult(SvnCommitResult svnCommitResult)
        {
            ArgumentChecker.CheckNull(svnCommitResult, "svnCommitResult");

            this.revision_ = svnCommitResult.Revision;
            this.time_ = svnCommitResult.Time;
        }

        /// <summary>
        /// Nothing is checked here; any revision, even a negative one, is stored as given.
        /// </summary>
        public SvnClientWrapperCommitResult(long revision, DateTime time)
        {
            this.revision_ = revision;
            this.time_ = time;
        }
    }
}
