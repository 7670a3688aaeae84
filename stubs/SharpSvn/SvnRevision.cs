// Replacement for SharpSvn's revision and target types (see SharpSvn.csproj).
using System;
using System.Globalization;

namespace SharpSvn
{
    public class SvnRevision
    {
        public static readonly SvnRevision None = new SvnRevision(SvnRevisionType.None);
        public static readonly SvnRevision Head = new SvnRevision(SvnRevisionType.Head);
        public static readonly SvnRevision Base = new SvnRevision(SvnRevisionType.Base);
        public static readonly SvnRevision Working = new SvnRevision(SvnRevisionType.Working);
        public static readonly SvnRevision Zero = new SvnRevision(0L);
        public static readonly SvnRevision One = new SvnRevision(1L);

        public SvnRevision(long revision)
        {
            this.RevisionType = SvnRevisionType.Number;
            this.Revision = revision;
        }

        public SvnRevision(DateTime time)
        {
            this.RevisionType = SvnRevisionType.Time;
            this.Time = time;
            this.Revision = -1;
        }

        public SvnRevision(SvnRevisionType type)
        {
            this.RevisionType = type;
            this.Revision = -1;
        }

        public SvnRevisionType RevisionType { get; private set; }

        public long Revision { get; private set; }

        public DateTime Time { get; private set; }

        public static implicit operator SvnRevision(long revision)
        {
            return new SvnRevision(revision);
        }

        public static implicit operator SvnRevision(DateTime time)
        {
            return new SvnRevision(time);
        }

        /// <summary>The revision as svn's command line names it (-r).</summary>
        public override string ToString()
        {
            switch (this.RevisionType)
            {
                case SvnRevisionType.Number: return this.Revision.ToString(CultureInfo.InvariantCulture);
                case SvnRevisionType.Time: return "{" + this.Time.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss.ffffffZ", CultureInfo.InvariantCulture) + "}";
                case SvnRevisionType.Committed: return "COMMITTED";
                case SvnRevisionType.Previous: return "PREV";
                case SvnRevisionType.Base: return "BASE";
                case SvnRevisionType.Working: return "WORKING";
                case SvnRevisionType.Head: return "HEAD";
                default: return string.Empty;
            }
        }

        public override bool Equals(object obj)
        {
            var other = obj as SvnRevision;
            return other != null && other.RevisionType == this.RevisionType && other.Revision == this.Revision && other.Time == this.Time;
        }

        public override int GetHashCode()
        {
            return this.RevisionType.GetHashCode() ^ this.Revision.GetHashCode();
        }
    }

    public class SvnRevisionRange
    {
        public SvnRevisionRange(SvnRevision start, SvnRevision end)
        {
            this.StartRevision = start;
            this.EndRevision = end;
        }

        public SvnRevisionRange(long start, long end)
            : this(new SvnRevision(start), new SvnRevision(end))
        {
        }

        public SvnRevision StartRevision { get; private set; }

        public SvnRevision EndRevision { get; private set; }

        public override string ToString()
        {
            return this.StartRevision + ":" + this.EndRevision;
        }
    }

    public abstract class SvnTarget
    {
        protected SvnTarget(SvnRevision revision)
        {
            this.Revision = revision ?? SvnRevision.None;
        }

        public SvnRevision Revision { get; private set; }

        /// <summary>The target as svn's command line names it (with @peg when given).</summary>
        internal abstract string TargetName { get; }

        internal string ToArgument()
        {
            string rev = this.Revision.ToString();
            return rev.Length == 0 ? this.TargetName + "@" : this.TargetName + "@" + rev;
        }
    }

    public class SvnUriTarget : SvnTarget
    {
        public SvnUriTarget(Uri uri)
            : this(uri, SvnRevision.None)
        {
        }

        public SvnUriTarget(Uri uri, SvnRevision revision)
            : base(revision)
        {
            if (uri == null) { throw new ArgumentNullException("uri"); }
            this.Uri = uri;
        }

        public SvnUriTarget(Uri uri, long revision)
            : this(uri, new SvnRevision(revision))
        {
        }

        public SvnUriTarget(string uri, SvnRevision revision)
            : this(new Uri(uri), revision)
        {
        }

        public Uri Uri { get; private set; }

        internal override string TargetName
        {
            get { return SvnTunnel.ToSvnUrl(this.Uri); }
        }

        public static implicit operator SvnUriTarget(Uri uri)
        {
            return new SvnUriTarget(uri);
        }

        public override string ToString()
        {
            return this.Uri.ToString();
        }
    }

    public class SvnPathTarget : SvnTarget
    {
        public SvnPathTarget(string path)
            : this(path, SvnRevision.None)
        {
        }

        public SvnPathTarget(string path, SvnRevision revision)
            : base(revision)
        {
            this.TargetPath = path;
        }

        public string TargetPath { get; private set; }

        internal override string TargetName
        {
            get { return this.TargetPath; }
        }
    }

    public static class SvnTools
    {
        /// <summary>The URI in one normal form: escaped, without a trailing slash.</summary>
        public static Uri GetNormalizedUri(Uri uri)
        {
            if (uri == null) { throw new ArgumentNullException("uri"); }
            string text = uri.AbsoluteUri;
            if (text.EndsWith("/", StringComparison.Ordinal) && uri.AbsolutePath.Length > 1)
            {
                text = text.TrimEnd('/');
            }
            return new Uri(text);
        }
    }
}
