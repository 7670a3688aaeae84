namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    using System;
    using SharpSvn;

    /// <summary>
    /// SharpSvn.SvnListEventArgs wrapper class
    /// </summary>
    public class ListEventArgs
    {
        /// <summary>
        /// Gets path which was passed to SvnClient.GetList() method being processed when this notification was sent.
        /// </summary>
        public string BasePath { get; private set; }

        /// <summary>
        /// Gets the URI corresponding to BasePath.
        /// </summary>
        public System.Uri BaseUri { get; private set; }

        /// <summary>
        /// Gets the DirEntry representing the directory itself.
        /// </summary>
        public DirEntry Entry { get; private set; }

        /// <summary>
        /// Gets the external parent directory of an external target, otherwise null.
        /// </summary>
        public System.Uri ExternalParent { get; private set; }

        /// <summary>
        /// Gets the external relative target of an external target, otherwise null.
        /// </summary>
        public string ExternalTarget { get; private set; }

        /// <summary>
        /// Gets the name of the directory entry.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Gets the path of the directory entry (relative to BasePath).
        /// </summary>
        public Rpr Path { get; private set; }

        /// <summary>
        /// Gets the repository root URI of the entry.
        /// </summary>
        public System.Uri RepositoryRoot { get; private set; }

        /// <summary>
        /// Gets the URI of the directory entry.
        /// </summary>
        public System.Uri Uri { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ListEventArgs"/> class.
        /// </summary>
        /// <param name="org"><see cref="SvnListEventArgs"/></param>
        public ListEventArgs(SvnListEventArgs org)
            : this(org?.BasePath, org?.BaseUri, new DirEntry(org?.Entry), org?.ExternalParent, org?.ExternalTarget, org?.Name, org?.Path, org?.RepositoryRoot, org?.Uri)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ListEventArgs"/> class.
        /// </summary>
        /// <param name="basePath">Value BasePath.<see cref="BasePath"/></param>
        /// <param name="baseUri">Value BaseUri.<see cref="BaseUri"/></param>
        /// <param name="entry">Value Entry.<see cref="Entry"/></param>
        /// <param name="externalParent">Value ExternalParent.<see cref="ExternalParent"/></param>
        /// <param name="externalTarget">Value ExternalTarget.<see cref="ExternalTarget"/></param>
        /// <param name="name">Value Name.<see cref="Name"/></param>
        /// <param name="path">Value Path.<see cref="Path"/></param>
        /// <param name="repositoryRoot">Value RepositoryRoot.<see cref="RepositoryRoot"/></param>
        /// <param name="uri">Value Uri.<see cref="Uri"/></param>
        public ListEventArgs(string basePath, Uri baseUri, DirEntry entry, Uri externalParent, string externalTarget, string name, string path, Uri repositoryRoot, Uri uri)
        {
            // Every value is kept as given, null included, so an argument object built from null
            // keeps nulls in all its string and Uri properties.
            this.BasePath = basePath;
            this.BaseUri = baseUri;
            this.Entry = entry;
            this.ExternalParent = externalParent;
            this.ExternalTarget = externalTarget;
            this.Name = name;
            // Path is always wrapped in an Rpr, even when the path string is null, so equality
            // compares Rpr values rather than raw strings.
            this.Path = new Rpr(path);
            this.RepositoryRoot = repositoryRoot;
            this.Uri = uri;
        }

        /// <summary>
        /// Get hash.
        /// </summary>
        /// <returns>hashcode</returns>
        public override int GetHashCode()
        {
            // The hash covers the same nine values that Equals compares, so equal instances hash
            // alike; the anonymous type handles null members.
            return new
            {
                this.BasePath,
                this.BaseUri,
                this.Entry,
                this.ExternalParent,
                this.ExternalTarget,
                this.Name,
                this.Path,
                this.RepositoryRoot,
                this.Uri,
            }.GetHashCode();
        }

        /// <summary>
        /// Check equals.
        /// </summary>
        /// <param name="obj">object to be compared</param>
        /// <returns>bool true if equals, false if not</returns>
        public override bool Equals(object obj)
        {
            var obj2 = obj as ListEventArgs;
            if (obj2 == null)
            {
                return false;
            }

            // Hands off to the typed overload so both Equals forms use one comparison.
            return this.Equals(obj2);
        }

        /// <summary>
        /// Check equals.
        /// </summary>
        /// <param name="other">ListEventArgs to be compared</param>
        /// <returns>bool true if equals, false if not</returns>
        public bool Equals(ListEventArgs other)
        {
            if (other == null)
            {
                return false;
            }

            // Strings are compared by value with the == operator; the Uri and object members go
            // through object.Equals so that nulls compare equal to each other.
            if (this.BasePath != other.BasePath)
            {
                return false;
            }

            if (!object.Equals(this.BaseUri, other.BaseUri))
            {
                return false;
            }

            if (!object.Equals(this.Entry, other.Entry))
            {
                return false;
            }

            if (!object.Equals(this.ExternalParent, other.ExternalParent))
            {
                return false;
            }

            if (this.ExternalTarget != other.ExternalTarget)
            {
                return false;
            }

            if (this.Name != other.Name)
            {
                return false;
            }

            if (!object.Equals(this.Path, other.Path))
            {
                return false;
            }

            if (!object.Equals(this.RepositoryRoot, other.RepositoryRoot))
            {
                return false;
            }

            if (!object.Equals(this.Uri, other.Uri))
            {
                return false;
            }

            return true;
        }
    }
}
