// Replacement for SharpSvn's event argument and result classes (see SharpSvn.csproj), filled
// from the svn client's XML output.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using SharpSvn.Implementation;

namespace SharpSvn
{
    public class SvnEventArgs : EventArgs
    {
        /// <summary>Keeps the data usable after the event (these arguments hold plain values: nothing to copy).</summary>
        public void Detach()
        {
        }
    }

    public class SvnCancelEventArgs : SvnEventArgs
    {
        public bool Cancel { get; set; }
    }

    public class SvnProgressEventArgs : SvnEventArgs
    {
        internal SvnProgressEventArgs(long progress, long totalProgress)
        {
            this.Progress = progress;
            this.TotalProgress = totalProgress;
        }

        public long Progress { get; private set; }

        public long TotalProgress { get; private set; }
    }

    public class SvnErrorEventArgs : SvnCancelEventArgs
    {
        internal SvnErrorEventArgs(SvnException exception)
        {
            this.Exception = exception;
        }

        public SvnException Exception { get; private set; }
    }

    public class SvnNotifyEventArgs : SvnEventArgs
    {
        internal SvnNotifyEventArgs(string path, SvnNotifyAction action, SvnNodeKind nodeKind, SvnNotifyState contentState, long revision)
        {
            // Path and FullPath both get the path exactly as given, so in this stub they never
            // differ, unlike SharpSvn, where FullPath is the normalized full path.
            this.FullPath = path;
            this.Path = path;
            this.Action = action;
            this.NodeKind = nodeKind;
            this.ContentState = contentState;
            // PropertyState is always None in this stub, unlike SharpSvn, which fills it with the
            // state of the node's properties from the notification.
            this.PropertyState = SvnNotifyState.None;
            this.Revision = revision;
        }

        public string Path { get; private set; }

        public string FullPath { get; private set; }

        /// <summary>The command that notifies.</summary>
        public SvnCommandType CommandType { get; internal set; }

        public SvnNotifyAction Action { get; private set; }

        public SvnNodeKind NodeKind { get; private set; }

        public SvnNotifyState ContentState { get; private set; }

        public SvnNotifyState PropertyState { get; private set; }

        public long Revision { get; private set; }

        public Uri Uri { get; internal set; }
    }

    public class SvnCommitItem
    {
        internal SvnCommitItem(string path, Uri uri, SvnNodeKind nodeKind, SvnCommitTypes commitType, long revision)
        {
            this.Path = path;
            this.FullPath = path;
            this.Uri = uri;
            this.NodeKind = nodeKind;
            this.CommitType = commitType;
            this.Revision = revision;
        }

        public string Path { get; private set; }

        public string FullPath { get; private set; }

        public Uri Uri { get; private set; }

        public SvnNodeKind NodeKind { get; private set; }

        public SvnCommitTypes CommitType { get; private set; }

        public long Revision { get; private set; }
    }

    public class SvnCommittingEventArgs : SvnCancelEventArgs
    {
        internal SvnCommittingEventArgs(IList<SvnCommitItem> items)
        {
            this.Items = new SvnCommitItemCollection(items);
        }

        public SvnCommitItemCollection Items { get; private set; }
    }

    public class SvnCommitResult : SvnEventArgs
    {
        internal SvnCommitResult(long revision, DateTime time, string author)
        {
            this.Revision = revision;
            this.Time = time;
            this.Author = author;
        }

        public long Revision { get; private set; }

        public DateTime Time { get; private set; }

        public string Author { get; private set; }

        public string PostCommitError { get; internal set; }
    }

    public class SvnCommittedEventArgs : SvnCommitResult
    {
        internal SvnCommittedEventArgs(SvnCommitResult result)
            : base(result.Revision, result.Time, result.Author)
        {
        }
    }

    public class SvnConflictData
    {
        internal SvnConflictData(string fullPath, SvnNodeKind nodeKind)
        {
            this.FullPath = fullPath;
            this.NodeKind = nodeKind;
        }

        public string FullPath { get; private set; }

        public SvnNodeKind NodeKind { get; private set; }

        public override string ToString()
        {
            return this.FullPath;
        }
    }

    public class SvnConflictEventArgs : SvnCancelEventArgs
    {
        internal SvnConflictEventArgs(string path, SvnNodeKind nodeKind, SvnConflictType type, SvnConflictAction action, SvnConflictReason reason, string myFile, string theirFile)
        {
            this.Path = path;
            this.NodeKind = nodeKind;
            this.Conflict = new SvnConflictData(path, nodeKind);
            this.ConflictType = type;
            this.ConflictAction = action;
            this.ConflictReason = reason;
            this.MyFile = myFile;
            this.TheirFile = theirFile;
            this.Choice = SvnAccept.Postpone;
        }

        public string Path { get; private set; }

        public SvnNodeKind NodeKind { get; private set; }

        public SvnConflictData Conflict { get; private set; }

        public SvnConflictType ConflictType { get; private set; }

        public SvnConflictAction ConflictAction { get; private set; }

        public SvnConflictReason ConflictReason { get; private set; }

        public string MyFile { get; private set; }

        public string TheirFile { get; private set; }

        public SvnAccept Choice { get; set; }
    }

    public class SvnLockInfo
    {
        internal SvnLockInfo(string token, string owner, string comment, DateTime creationTime)
        {
            this.Token = token;
            this.Owner = owner;
            this.Comment = comment;
            this.CreationTime = creationTime;
        }

        public string Token { get; private set; }

        public string Owner { get; private set; }

        public string Comment { get; private set; }

        public DateTime CreationTime { get; private set; }
    }

    public class SvnInfoEventArgs : SvnCancelEventArgs
    {
        public string Path { get; internal set; }

        public string FullPath { get; internal set; }

        public Uri Uri { get; internal set; }

        public Uri RepositoryRoot { get; internal set; }

        public Guid RepositoryId { get; internal set; }

        public SvnNodeKind NodeKind { get; internal set; }

        public long Revision { get; internal set; }

        public long LastChangeRevision { get; internal set; }

        public DateTime LastChangeTime { get; internal set; }

        public string LastChangeAuthor { get; internal set; }

        public SvnDepth Depth { get; internal set; }

        public SvnLockInfo Lock { get; internal set; }

        public string WorkingCopyRoot { get; internal set; }

        public bool HasLocalInfo { get; internal set; }
    }

    public class SvnStatusEventArgs : SvnCancelEventArgs
    {
        public string Path { get; internal set; }

        public string FullPath { get; internal set; }

        public Uri Uri { get; internal set; }

        public SvnNodeKind NodeKind { get; internal set; }

        public SvnStatus LocalNodeStatus { get; internal set; }

        public SvnStatus LocalContentStatus { get; internal set; }

        public SvnStatus LocalPropertyStatus { get; internal set; }

        public SvnStatus RemoteContentStatus { get; internal set; }

        public SvnStatus RemotePropertyStatus { get; internal set; }

        public bool IsRemoteUpdated { get; internal set; }

        public bool Conflicted { get; internal set; }

        public bool Versioned { get; internal set; }

        public long Revision { get; internal set; }

        public long LastChangeRevision { get; internal set; }

        public DateTime LastChangeTime { get; internal set; }

        public string LastChangeAuthor { get; internal set; }

        public SvnLockInfo LocalLock { get; internal set; }

        public bool IsLockedLocal
        {
            get { return this.LocalLock != null; }
        }
    }

    public class SvnDirEntry
    {
        public SvnNodeKind NodeKind { get; internal set; }

        public long FileSize { get; internal set; }

        public bool HasProperties { get; internal set; }

        public long Revision { get; internal set; }

        public DateTime Time { get; internal set; }

        public string Author { get; internal set; }
    }

    public class SvnListEventArgs : SvnCancelEventArgs
    {
        public string BasePath { get; internal set; }

        public Uri BaseUri { get; internal set; }

        public SvnDirEntry Entry { get; internal set; }

        public Uri ExternalParent { get; internal set; }

        public string ExternalTarget { get; internal set; }

        public string Name { get; internal set; }

        /// <summary>The path of the entry below the listed target ("" for the target itself).</summary>
        public string Path { get; internal set; }

        public Uri RepositoryRoot { get; internal set; }

        public Uri Uri { get; internal set; }
    }

    public class SvnChangeItem
    {
        internal SvnChangeItem(string path, SvnChangeAction action, SvnNodeKind nodeKind, bool? contentModified, bool? propertiesModified, string copyFromPath, long copyFromRevision)
        {
            this.Path = path;
            this.Action = action;
            this.NodeKind = nodeKind;
            this.ContentModified = contentModified;
            this.PropertiesModified = propertiesModified;
            this.CopyFromPath = copyFromPath;
            this.CopyFromRevision = copyFromRevision;
        }

        /// <summary>The repository path ("/trunk/a.txt").</summary>
        public string Path { get; private set; }

        public SvnChangeAction Action { get; private set; }

        public SvnNodeKind NodeKind { get; private set; }

        public bool? ContentModified { get; private set; }

        public bool? PropertiesModified { get; private set; }

        public string CopyFromPath { get; private set; }

        public long CopyFromRevision { get; private set; }
    }

    public class SvnLogEventArgs : SvnCancelEventArgs
    {
        public long Revision { get; internal set; }

        public string Author { get; internal set; }

        public DateTime Time { get; internal set; }

        public string LogMessage { get; internal set; }

        public SvnChangeItemCollection ChangedPaths { get; internal set; }

        public SvnPropertyCollection RevisionProperties { get; internal set; }

        public Uri LogOrigin { get; internal set; }
    }

    public class SvnPropertyValue
    {
        public SvnPropertyValue(string key, string value)
        {
            this.Key = key;
            this.StringValue = value;
        }

        internal SvnPropertyValue(string key, string value, SvnTarget target)
            : this(key, value)
        {
            this.Target = target;
        }

        public string Key { get; private set; }

        public string StringValue { get; private set; }

        public SvnTarget Target { get; private set; }

        public override string ToString()
        {
            return this.StringValue;
        }
    }

    /// <summary>Properties by name.</summary>
    public class SvnPropertyCollection : KeyedCollection<string, SvnPropertyValue>
    {
        protected override string GetKeyForItem(SvnPropertyValue item)
        {
            return item.Key;
        }
    }

    /// <summary>The values of one property, by target.</summary>
    public class SvnTargetPropertyCollection : KeyedCollection<SvnTarget, SvnPropertyValue>
    {
        public bool Contains(Uri target)
        {
            return this.Find(target) != null;
        }

        public SvnPropertyValue this[Uri target]
        {
            get
            {
                var value = this.Find(target);
                if (value == null)
                {
                    throw new KeyNotFoundException(target.ToString());
                }
                return value;
            }
        }

        private SvnPropertyValue Find(Uri target)
        {
            string key = SvnTools.GetNormalizedUri(target).AbsoluteUri;
            return this.Items.FirstOrDefault(x => x.Target is SvnUriTarget && SvnTools.GetNormalizedUri(((SvnUriTarget)x.Target).Uri).AbsoluteUri == key);
        }

        protected override SvnTarget GetKeyForItem(SvnPropertyValue item)
        {
            return item.Target;
        }
    }

    public class SvnPropertyListEventArgs : SvnCancelEventArgs
    {
        internal SvnPropertyListEventArgs(string path, SvnTarget target, SvnPropertyCollection properties)
        {
            this.Path = path;
            this.Target = target;
            this.Properties = properties;
        }

        public string Path { get; private set; }

        public SvnTarget Target { get; private set; }

        public SvnPropertyCollection Properties { get; private set; }
    }

    public class SvnDiffSummaryEventArgs : SvnCancelEventArgs
    {
        public string Path { get; internal set; }

        public Uri FromUri { get; internal set; }

        public Uri ToUri { get; internal set; }

        public SvnNodeKind NodeKind { get; internal set; }

        public SvnDiffKind DiffKind { get; internal set; }

        public bool PropertiesChanged { get; internal set; }
    }

    public class SvnWorkingCopyVersion
    {
        public long Start { get; internal set; }

        public long End { get; internal set; }

        public bool Modified { get; internal set; }

        public bool Switched { get; internal set; }

        public bool IncompleteWorkingCopy { get; internal set; }
    }
}

namespace SharpSvn.Implementation
{
    public class SvnChangeItemCollection : KeyedCollection<string, SvnChangeItem>
    {
        protected override string GetKeyForItem(SvnChangeItem item)
        {
            return item.Path;
        }
    }

    public class SvnCommitItemCollection : ReadOnlyCollection<SvnCommitItem>
    {
        internal SvnCommitItemCollection(IList<SvnCommitItem> items)
            : base(items)
        {
        }
    }
}
