using System;
using Welbetor.IA.daltaRix.ChronusENG.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using System.Text.RegularExpressions;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// This class is a substance of Unified Resource Path.
    /// </summary>
    [Serializable]
    public class Urp : IUrp
    {
        private IPathHolder pathHolder;

        /// <summary>
        /// A relative path from table of core data.
        /// </summary>
        public string RelativePath { get; private set; }

        /// <summary>
        /// A full path on the local file system.
        /// </summary>
        public string FullPath { get; private set; }

        /// <summary>
        /// A Uniform Resource Identifier of a repository.
        /// </summary>
        public Uri Uri { get; private set; }

        /// <summary>
        /// A relative path from working copy path.
        /// </summary>
        public string WorkingCopyRelativePath { get; private set; }

        /// <summary>
        /// A pass of working copy.
        /// </summary>
        public string WorkingCopyPath { get; private set; }

        /// <summary>
        /// A pass of checkout path.
        /// </summary>
        public string FromRootToCheckoutPath { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Urp"/> class.
        /// </summary>
        internal Urp(string relativePath, IPathHolder pathHolder)
        {
            if (relativePath == null)
            {
                throw new ArgumentNullException("relativePath");
            }
            if (pathHolder == null)
            {
                throw new ArgumentNullException("pathHolder");
            }

            this.pathHolder = pathHolder;
            RelativePath = relativePath;
            WorkingCopyPath = pathHolder.WorkingCopyPath;
            // Only a leading checkout prefix is removed, and
            // Trim then strips backslashes at both ends.
            if (pathHolder.FromRootToCheckout != "")
            {
                WorkingCopyRelativePath =
                    Regex.Replace(relativePath, "^" + Regex.Escape(pathHolder.FromRootToCheckout), "").Trim(new char[] { '\\' });
            }
            else
            {
                WorkingCopyRelativePath = relativePath;
            }
            // Paths are combined using the working-copy-relative part, while the repository URI
            // uses the full RelativePath, escaped as a single data string.
            this.FullPath = PathExtension.Combine(pathHolder.WorkingCopyPath, this.WorkingCopyRelativePath);
            FromRootToCheckoutPath = pathHolder.FromRootToCheckout;
            this.Uri = new Uri(PathExtension.Combine(pathHolder.RepositoryUri.AbsoluteUri, Uri.EscapeDataString(RelativePath)));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Urp"/> class.
        /// </summary>
        public Urp(string relativePath, string workingCopyPath, string referenceFolderPath, string fromRootToCheckoutPath, Uri workingCopyUri, Uri referenceWorkingCopyUri)
        {
            if (relativePath == null)
            {
                throw new ArgumentNullException("relativePath");
            }
            if (workingCopyPath == null)
            {
                throw new ArgumentNullException("workingCopyPath");
            }
            if (referenceFolderPath == null)
            {
                throw new ArgumentNullException("referenceFolderPath");
            }
            if (fromRootToCheckoutPath == null)
            {
                throw new ArgumentNullException("fromRootToCheckoutPath");
            }
            if (workingCopyUri == null)
            {
                throw new ArgumentNullException("workingCopyUri");
            }
            if (referenceWorkingCopyUri == null)
            {
                throw new ArgumentNullException("referenceWorkingCopyUri");
            }

            this.RelativePath = relativePath;

            string workingCopyRelativePath = null;

            // pathHolder stays null in this constructor, so the GetReference*, GetLabelFullPath
            // and GetReferenceWorkingCopyPath members need an instance built with the internal
            // constructor.
            if (string.IsNullOrEmpty(fromRootToCheckoutPath))
            {
                workingCopyRelativePath = relativePath;
            }
            else
            {
                // Only a leading prefix is removed, and then a single leading backslash. For
                // example "A\B\c.txt" with prefix "A\B" becomes "c.txt".
                workingCopyRelativePath = Regex.Replace(relativePath, "^" + Regex.Escape(fromRootToCheckoutPath), "");

                // As RightTrim is not available although sometimes not preceded with a \, this process can also be used.
                workingCopyRelativePath = Regex.Replace(workingCopyRelativePath, "^" + Regex.Escape(@"\"), "");
            }

            this.FullPath = PathExtension.Combine(workingCopyPath, workingCopyRelativePath);
            this.Uri = new Uri(PathExtension.Combine(workingCopyUri.AbsoluteUri, workingCopyRelativePath));

            this.WorkingCopyPath = workingCopyPath;
            this.FromRootToCheckoutPath = fromRootToCheckoutPath;
        }

        /// <summary>
        /// Returns the full path to its reference.
        /// </summary>
        public string GetReferenceFullPath(ChangeSetId changeSetId = null)
        {
            // A null changeset ID and Latest both resolve to the latest reference folder.
            if ((changeSetId == null) || changeSetId == ChangeSetId.Latest)
            {
                return PathExtension.Combine(this.pathHolder.ReferenceFolderPath, WorkingFolderFileConstants.LatestFolderName, this.RelativePath);
            }

            return PathExtension.Combine(this.pathHolder.ReferenceFolderPath, WorkingFolderFileConstants.ReferenceWorkingCopyFolderPrefix + changeSetId.ToLong(), this.RelativePath);
        }

        /// <summary>
        /// Returns the relative path to its label.
        /// </summary>
        /// <remarks>
        /// For using this method, is the RelativePath is the prefix "Data" .
        /// </remarks>
        public string GetLabelRelativePath(LabelId labelId)
        {
            // Only a leading "Data" is removed, along with any backslashes at either end; labelId
            // is not used.
            return System.Text.RegularExpressions.Regex.Replace(this.RelativePath, "^Data", "").Trim(new char[] { '\\' }); ;
        }

        /// <summary>
        /// Returns the full path to its label.
        /// </summary>
        public string GetLabelFullPath(LabelId labelId)
        {
            if (labelId == null)
            {
                throw new ArgumentNullException("labelId");
            }

            return PathExtension.Combine(this.pathHolder.LabelFolderPath, labelId.ToString(), this.RelativePath);
        }

        /// <summary>
        /// Returns the WorkingCopyPath to the specified changeset ID.
        /// </summary>
        public string GetReferenceWorkingCopyPath(ChangeSetId changeSetId = null)
        {
            return this.pathHolder.GetReferenceWorkingCopyPath(changeSetId);
        }

        /// <summary>
        /// Equality compares every derived path and URI, so the same relative path under different
        /// working copies gives unequal instances.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (GetType() != obj.GetType())
            {
                return false;
            }

            var afterUser = (Urp)obj;

            if (this.RelativePath != afterUser.RelativePath)
            {
                return false;
            }

            if (this.FullPath != afterUser.FullPath)
            {
                return false;
            }

            if (this.Uri != afterUser.Uri)
            {
                return false;
            }

            if (this.WorkingCopyPath != afterUser.WorkingCopyPath)
            {
                return false;
            }

            if (this.FromRootToCheckoutPath != afterUser.FromRootToCheckoutPath)
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            // XOR of all fields matches the fields Equals compares. Any property that is null here
            // throws NullReferenceException.
            return this.RelativePath.GetHashCode() ^
                this.FullPath.GetHashCode() ^
                this.Uri.GetHashCode() ^
                this.WorkingCopyPath.GetHashCode() ^
                this.FromRootToCheckoutPath.GetHashCode();
        }
    }
}
