// Replacement for SharpSvn's enumerations (see SharpSvn.csproj): the kinds, states and choices of
// the svn client, only the members the library names.
using System;

namespace SharpSvn
{
    public enum SvnDepth
    {
        Unknown = -2,
        Exclude = -1,
        Empty = 0,
        Files = 1,
        Children = 2,
        Infinity = 3,
    }

    public enum SvnAccept
    {
        Postpone,
        Base,
        Working,
        Merged,
        MineConflict,
        TheirsConflict,
        MineFull,
        TheirsFull,
    }

    public enum SvnStatus
    {
        Zero = 0,
        None,
        NotVersioned,
        Normal,
        Added,
        Missing,
        Deleted,
        Replaced,
        Modified,
        Merged,
        Conflicted,
        Ignored,
        Obstructed,
        External,
        Incomplete,
    }

    public enum SvnNodeKind
    {
        None = 0,
        File = 1,
        Directory = 2,
        Unknown = 3,
    }

    public enum SvnChangeAction
    {
        None = 0,
        Add,
        Delete,
        Modify,
        Replace,
    }

    [Flags]
    public enum SvnCommitTypes
    {
        None = 0,
        Added = 0x01,
        Deleted = 0x02,
        ContentModified = 0x04,
        PropertiesModified = 0x08,
        Copied = 0x10,
        HasLockToken = 0x20,
        MovedHere = 0x40,
    }

    public enum SvnDiffKind
    {
        Normal = 0,
        Added,
        Modified,
        Deleted,
    }

    public enum SvnNotifyAction
    {
        Add,
        Copy,
        Delete,
        Restore,
        Revert,
        RevertFailed,
        Resolved,
        Skip,
        UpdateDelete,
        UpdateAdd,
        UpdateUpdate,
        UpdateCompleted,
        UpdateExternal,
        StatusCompleted,
        StatusExternal,
        CommitModified,
        CommitAdded,
        CommitDeleted,
        CommitReplaced,
        CommitSendData,
    }

    public enum SvnCommandType
    {
        Unknown,
        Add,
        CheckOut,
        CleanUp,
        Commit,
        Delete,
        Resolve,
        Revert,
        Status,
        Update,
    }

    public enum SvnNotifyState
    {
        None,
        Unknown,
        Unchanged,
        Missing,
        Obstructed,
        Changed,
        Merged,
        Conflicted,
    }

    public enum SvnRevisionType
    {
        None = 0,
        Number,
        Time,
        Committed,
        Previous,
        Base,
        Working,
        Head,
    }

    public enum SvnConflictType
    {
        Content,
        Property,
        Tree,
    }

    public enum SvnConflictReason
    {
        Edited,
        Obstructed,
        Deleted,
        Missing,
        NotVersioned,
        Added,
    }

    public enum SvnConflictAction
    {
        Edit,
        Add,
        Delete,
        Replace,
    }

    [Flags]
    public enum SvnDirEntryItems
    {
        None = 0,
        Kind = 0x01,
        Size = 0x02,
        HasProperties = 0x04,
        Revision = 0x08,
        Time = 0x10,
        LastAuthor = 0x20,
        AllFieldsV1_0 = 0x3F,
    }
}
