/*
 * Holds one committed item: its local full path, its revision, its commit type and its path
 * relative to the repository root. The relative path is computed once in the constructor from the
 * item URI and the root URI.
 */
using SharpSvn;
using System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client
{
    internal class RepositoryPathWithRevision
    {
        public long Revision { get; private set; }

        public string FullPath { get; private set; }

        public SvnCommitTypes CommitType { get; private set; }

        public Rpr RepositoryPath { get; private set; }

        public RepositoryPathWithRevision(Uri pathUri, string fullPath, long revision, SvnCommitTypes commitType, Uri repositoryRootUri)
        {
            ArgumentChecker.CheckNull(pathUri, nameof(pathUri));
            ArgumentChecker.CheckNullOrEmpty(fullPath, nameof(fullPath));
            ArgumentChecker.CheckNull(repositoryRootUri, nameof(repositoryRootUri));

            this.FullPath = fullPath;
            this.Revision = revision;
            this.CommitType = commitType;
            this.RepositoryPath = this.MakeRepositoryPath(repositoryRootUri, pathUri);
        }

        #region Helper

        Rpr MakeRepositoryPath(Uri repositoryRootUri, Uri toUri)
        {
            string pathSeparator = "/";
            Uri repURWithSlash = null;
            if (repositoryRootUri.AbsoluteUri.EndsWith(pathSeparator))
            {
                repURWithSlash = repositoryRootUri;
            }
            else
            {
                repURWithSlash = new Uri(repositoryRootUri.AbsoluteUri + pathSeparator);
            }

            return new Rpr(Uri.UnescapeDataString(repURWithSlash.MakeRelativeUri(toUri).OriginalString));
        }

        #endregion
    }
}
