// Replacement for SharpSvn's argument classes (see SharpSvn.csproj): the options of each svn
// command and the events the command raises while it runs.
using System;
using System.Collections.ObjectModel;

namespace SharpSvn
{
    public class SvnClientArgs
    {
        public SvnClientArgs()
        {
            this.ThrowOnError = true;
            this.ThrowOnCancel = true;
        }

        public bool ThrowOnError { get; set; }

        public bool ThrowOnCancel { get; set; }

        public event EventHandler<SvnCancelEventArgs> Cancel;

        public event EventHandler<SvnProgressEventArgs> Progress;

        public event EventHandler<SvnNotifyEventArgs> Notify;

        public event EventHandler<SvnErrorEventArgs> SvnError;

        /// <summary>Asks the Cancel handlers; true when one cancels.</summary>
        internal bool RaiseCancel()
        {
            var handler = this.Cancel;
            if (handler == null)
            {
                return false;
            }
            var e = new SvnCancelEventArgs();
            handler(this, e);
            return e.Cancel;
        }

        internal void RaiseProgress(long progress, long total)
        {
            var handler = this.Progress;
            if (handler != null)
            {
                handler(this, new SvnProgressEventArgs(progress, total));
            }
        }

        internal void RaiseNotify(SvnNotifyEventArgs e)
        {
            var handler = this.Notify;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        internal void RaiseSvnError(SvnException exception)
        {
            var handler = this.SvnError;
            if (handler != null)
            {
                handler(this, new SvnErrorEventArgs(exception));
            }
        }
    }

    public class SvnClientArgsWithCommit : SvnClientArgs
    {
        public SvnClientArgsWithCommit()
        {
            this.LogMessage = string.Empty;
            this.LogProperties = new SvnRevisionPropertyCollection();
        }

        public string LogMessage { get; set; }

        /// <summary>Revision properties the commit sets (name, value).</summary>
        public SvnRevisionPropertyCollection LogProperties { get; private set; }

        public event EventHandler<SvnCommittingEventArgs> Committing;

        public event EventHandler<SvnCommittedEventArgs> Committed;

        internal bool RaiseCommitting(SvnCommittingEventArgs e)
        {
            var handler = this.Committing;
            if (handler != null)
            {
                handler(this, e);
            }
            return e.Cancel;
        }

        internal void RaiseCommitted(SvnCommittedEventArgs e)
        {
            var handler = this.Committed;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }

    public class SvnRevisionPropertyCollection : KeyedCollection<string, SvnPropertyValue>
    {
        public void Add(string key, string value)
        {
            this.Add(new SvnPropertyValue(key, value));
        }

        protected override string GetKeyForItem(SvnPropertyValue item)
        {
            return item.Key;
        }
    }

    public class SvnClientArgsWithConflict : SvnClientArgs
    {
        public event EventHandler<SvnConflictEventArgs> Conflict;

        /// <summary>Asks the Conflict handlers how to resolve; Postpone when none answers.</summary>
        internal SvnAccept RaiseConflict(SvnConflictEventArgs e)
        {
            var handler = this.Conflict;
            if (handler != null)
            {
                handler(this, e);
            }
            return e.Choice;
        }

        internal bool HasConflictHandler
        {
            get { return this.Conflict != null; }
        }
    }

    public class SvnAddArgs : SvnClientArgs
    {
        public SvnAddArgs()
        {
            this.Depth = SvnDepth.Infinity;
        }

        public SvnDepth Depth { get; set; }

        public bool Force { get; set; }

        public bool AddParents { get; set; }

        public bool NoIgnore { get; set; }
    }

    public class SvnDeleteArgs : SvnClientArgsWithCommit
    {
        public bool Force { get; set; }

        public bool KeepLocal { get; set; }
    }

    public class SvnSetPropertyArgs : SvnClientArgs
    {
        public SvnSetPropertyArgs()
        {
            this.Depth = SvnDepth.Empty;
        }

        public SvnDepth Depth { get; set; }
    }

    public class SvnGetPropertyArgs : SvnClientArgs
    {
        public SvnGetPropertyArgs()
        {
            this.Depth = SvnDepth.Empty;
            this.Revision = SvnRevision.None;
        }

        public SvnDepth Depth { get; set; }

        public SvnRevision Revision { get; set; }
    }

    public class SvnPropertyListArgs : SvnClientArgs
    {
        public SvnPropertyListArgs()
        {
            this.Depth = SvnDepth.Empty;
            this.Revision = SvnRevision.None;
        }

        public SvnDepth Depth { get; set; }

        public SvnRevision Revision { get; set; }
    }

    public class SvnLogArgs : SvnClientArgs
    {
        public SvnLogArgs()
        {
            this.Start = SvnRevision.None;
            this.End = SvnRevision.None;
            this.RetrieveChangedPaths = true;
            this.RetrieveProperties = new Collection<string>();
        }

        public SvnLogArgs(SvnRevisionRange range)
            : this()
        {
            this.Range = range;
        }

        public SvnRevision Start { get; set; }

        public SvnRevision End { get; set; }

        public SvnRevisionRange Range
        {
            get { return new SvnRevisionRange(this.Start, this.End); }
            set
            {
                this.Start = value == null ? SvnRevision.None : value.StartRevision;
                this.End = value == null ? SvnRevision.None : value.EndRevision;
            }
        }

        public SvnRevision OperationalRevision { get; set; }

        public int Limit { get; set; }

        public bool RetrieveChangedPaths { get; set; }

        public bool RetrieveAllProperties { get; set; }

        public bool RetrieveMergedRevisions { get; set; }

        public bool StrictNodeHistory { get; set; }

        public Collection<string> RetrieveProperties { get; private set; }
    }

    public class SvnInfoArgs : SvnClientArgs
    {
        public SvnInfoArgs()
        {
            this.Depth = SvnDepth.Empty;
            this.Revision = SvnRevision.None;
        }

        public SvnDepth Depth { get; set; }

        public SvnRevision Revision { get; set; }
    }

    public class SvnStatusArgs : SvnClientArgs
    {
        public SvnStatusArgs()
        {
            this.Depth = SvnDepth.Infinity;
        }

        public SvnDepth Depth { get; set; }

        public bool RetrieveAllEntries { get; set; }

        public bool RetrieveRemoteStatus { get; set; }

        public bool RetrieveIgnoredEntries { get; set; }

        public bool IgnoreExternals { get; set; }
    }

    public class SvnCheckOutArgs : SvnClientArgs
    {
        public SvnCheckOutArgs()
        {
            this.Depth = SvnDepth.Infinity;
            this.Revision = SvnRevision.None;
        }

        public SvnDepth Depth { get; set; }

        public SvnRevision Revision { get; set; }

        public bool IgnoreExternals { get; set; }

        public bool AllowObstructions { get; set; }
    }

    public class SvnCommitArgs : SvnClientArgsWithCommit
    {
        public SvnCommitArgs()
        {
            this.Depth = SvnDepth.Infinity;
        }

        public SvnDepth Depth { get; set; }

        public bool KeepLocks { get; set; }

        /// <summary>
        /// Commit in this stub never passes KeepChangeLists to svn, so committed items always leave
        /// their changelists. In SharpSvn the flag keeps their changelist membership.
        /// </summary>
        public bool KeepChangeLists { get; set; }
    }

    public class SvnUpdateArgs : SvnClientArgsWithConflict
    {
        public SvnUpdateArgs()
        {
            this.Depth = SvnDepth.Unknown;
            this.Revision = SvnRevision.None;
        }

        public SvnDepth Depth { get; set; }

        public SvnRevision Revision { get; set; }

        public bool IgnoreExternals { get; set; }

        public bool AllowObstructions { get; set; }

        public bool UpdateParents { get; set; }

        /// <summary>Makes Depth the working copy's own depth (sticky).</summary>
        public bool KeepDepth { get; set; }
    }

    public class SvnResolveArgs : SvnClientArgs
    {
        public SvnResolveArgs()
        {
            this.Depth = SvnDepth.Empty;
        }

        public SvnDepth Depth { get; set; }
    }

    public class SvnRevertArgs : SvnClientArgs
    {
        public SvnRevertArgs()
        {
            this.Depth = SvnDepth.Empty;
        }

        public SvnDepth Depth { get; set; }
    }

    public class SvnListArgs : SvnClientArgs
    {
        public SvnListArgs()
        {
            this.Depth = SvnDepth.Children;
            this.Revision = SvnRevision.None;
            this.RetrieveEntries = SvnDirEntryItems.AllFieldsV1_0;
        }

        public SvnDepth Depth { get; set; }

        public SvnRevision Revision { get; set; }

        public SvnDirEntryItems RetrieveEntries { get; set; }
    }

    public class SvnDiffSummaryArgs : SvnClientArgs
    {
        public SvnDiffSummaryArgs()
        {
            this.Depth = SvnDepth.Infinity;
        }

        public SvnDepth Depth { get; set; }
    }

    public class SvnCleanUpArgs : SvnClientArgs
    {
        /// <summary>
        /// CleanUp in this stub passes only VacuumPristines to svn. SharpSvn also hands BreakLocks,
        /// ClearDavCache and FixTimestamps to Subversion's cleanup.
        /// </summary>
        public bool BreakLocks { get; set; }

        public bool VacuumPristines { get; set; }

        public bool ClearDavCache { get; set; }

        public bool FixTimestamps { get; set; }
    }

    public class SvnRelocateArgs : SvnClientArgs
    {
    }

    public class SvnRevisionPropertyArgs : SvnClientArgs
    {
    }

    public class SvnGetWorkingCopyVersionArgs : SvnClientArgs
    {
    }
}
