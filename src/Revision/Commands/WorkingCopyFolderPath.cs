/*
 * Wraps a working copy folder path and derives the Subversion admin paths from it: ".svn",
 * ".svn/pristine" and ".svn/wc.db". Equality, hashing and ToString all use the stored string
 * exactly as given.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using System;
using System.IO;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Commands
{
    public class WorkingCopyFolderPath : IEquatable<WorkingCopyFolderPath>
    {
        readonly string abstractPath;

        public WorkingCopyFolderPath(string abstractPath)
        {
            ArgumentChecker.CheckNullOrEmpty(abstractPath, nameof(abstractPath));

            this.abstractPath = abstractPath;
        }

        /// <summary>
        /// Checks the disk on each call; nothing is cached.
        /// </summary>
        public bool Exists()
        {
            return Directory.Exists(this.abstractPath);
        }

        public string WcAdmFolderPath
        {
            get
            {
                return Path.Combine(this.abstractPath, ".svn");
            }
        }

        public string PristineFolderPath
        {
            get
            {
                return Path.Combine(this.abstractPath, ".svn", "pristine");
            }
        }

        public string SdbFilePath
        {
            get
            {
                return Path.Combine(this.abstractPath, ".svn", "wc.db");
            }
        }

        public bool ContainsInvalidPathChars
        {
            get
            {
                // IndexOfAny returns -1 when no invalid character is present, so any index of 0 or
                // more means the path holds a character from that list.
                return -1 < this.abstractPath.IndexOfAny(Path.GetInvalidPathChars());
            }
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as WorkingCopyFolderPath);
        }

        #region IEquatable<WorkingCopyFolderPath> members

        public bool Equals(WorkingCopyFolderPath other)
        {
            // String equality here is ordinal and case-sensitive, so "C:\wc", "c:\wc" and "C:\wc\"
            // count as three different paths, even on a case-insensitive file system.
            return other != null && this.abstractPath.Equals(other.abstractPath);
        }

        #endregion

        public override int GetHashCode()
        {
            return this.abstractPath.GetHashCode();
        }

        public override string ToString()
        {
            return this.abstractPath;
        }
    }
}
