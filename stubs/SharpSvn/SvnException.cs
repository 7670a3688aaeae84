// Replacement for SharpSvn's exception types: an error of the svn client, with Subversion's error
// code, and the kind of error (file system, working copy, hook, ...) as its subclass.
using System;

namespace SharpSvn
{
    [Serializable]
    public class SvnException : Exception
    {
        private readonly int subversionErrorCode;

        public SvnException(string message, int subversionErrorCode, Exception rootCause)
            : base(message, rootCause)
        {
            this.subversionErrorCode = subversionErrorCode;
        }

        /// <summary>Subversion's error code as a number.</summary>
        public int SubversionErrorCode
        {
            get { return this.subversionErrorCode; }
        }

        public SvnErrorCode SvnErrorCode
        {
            get { return (SvnErrorCode)this.subversionErrorCode; }
        }

        /// <summary>The innermost error of the chain.</summary>
        public Exception RootCause
        {
            get
            {
                Exception cause = this;
                while (cause.InnerException != null)
                {
                    cause = cause.InnerException;
                }
                return cause;
            }
        }

        /// <summary>
        /// The exception for an error the svn client reported: the chain of its error lines, the
        /// first (outermost) line deciding the type.
        /// </summary>
        public static SvnException Create(int code, string message, Exception rootCause)
        {
            if (code == (int)SvnErrorCode.SVN_ERR_CANCELLED) { return new SvnOperationCanceledException(message, code, rootCause); }
            if (code == (int)SvnErrorCode.SVN_ERR_REPOS_HOOK_FAILURE) { return new SvnRepositoryHookException(message, code, rootCause); }
            if (code == (int)SvnErrorCode.SVN_ERR_CLIENT_UNRELATED_RESOURCES) { return new SvnClientUnrelatedResourcesException(message, code, rootCause); }
            if (code == (int)SvnErrorCode.SVN_ERR_ENTRY_NOT_FOUND || code == (int)SvnErrorCode.SVN_ERR_UNVERSIONED_RESOURCE) { return new SvnEntryNotFoundException(message, code, rootCause); }
            if (code == 28 || code == 112) { return new SvnDiskFullException(message, code, rootCause); }
            switch (code / 5000 * 5000)
            {
                case 145000: return new SvnNodeException(message, code, rootCause);
                case 155000: return new SvnWorkingCopyException(message, code, rootCause);
                case 160000: return new SvnFileSystemException(message, code, rootCause);
                case 165000: return new SvnRepositoryException(message, code, rootCause);
                case 195000: return new SvnClientException(message, code, rootCause);
                default: return new SvnException(message, code, rootCause);
            }
        }
    }

    [Serializable]
    public class SvnNodeException : SvnException
    {
        public SvnNodeException(string message, int code, Exception rootCause) : base(message, code, rootCause) { }
    }

    [Serializable]
    public class SvnEntryNotFoundException : SvnException
    {
        public SvnEntryNotFoundException(string message, int code, Exception rootCause) : base(message, code, rootCause) { }
    }

    [Serializable]
    public class SvnWorkingCopyException : SvnException
    {
        public SvnWorkingCopyException(string message, int code, Exception rootCause) : base(message, code, rootCause) { }
    }

    [Serializable]
    public class SvnFileSystemException : SvnException
    {
        public SvnFileSystemException(string message, int code, Exception rootCause) : base(message, code, rootCause) { }
    }

    [Serializable]
    public class SvnRepositoryException : SvnException
    {
        public SvnRepositoryException(string message, int code, Exception rootCause) : base(message, code, rootCause) { }
    }

    /// <summary>A hook script of the repository refused the operation (its output is in the message).</summary>
    [Serializable]
    public class SvnRepositoryHookException : SvnRepositoryException
    {
        public SvnRepositoryHookException(string message, int code, Exception rootCause) : base(message, code, rootCause) { }
    }

    [Serializable]
    public class SvnClientException : SvnException
    {
        public SvnClientException(string message, int code, Exception rootCause) : base(message, code, rootCause) { }
    }

    [Serializable]
    public class SvnClientUnrelatedResourcesException : SvnClientException
    {
        public SvnClientUnrelatedResourcesException(string message, int code, Exception rootCause) : base(message, code, rootCause) { }
    }

    [Serializable]
    public class SvnOperationCanceledException : SvnException
    {
        public SvnOperationCanceledException(string message, int code, Exception rootCause) : base(message, code, rootCause) { }
    }

    /// <summary>The disk ran out of space (the operating system's ENOSPC or ERROR_DISK_FULL).</summary>
    [Serializable]
    public class SvnDiskFullException : SvnException
    {
        public SvnDiskFullException(string message, int code, Exception rootCause) : base(message, code, rootCause) { }
    }
}
