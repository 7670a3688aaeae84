/*
 * Pairs the referenced and unreferenced byte counts of a pristine cache; TotalSize is their sum,
 * recomputed on each read. For 300 referenced and 200 unreferenced bytes, ToString gives
 * "Referenced=300, Unreferenced=200, Total=500".
 */
using System;
using System.Globalization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Commands
{
    public class CacheFolderSize : IEquatable<CacheFolderSize>
    {
        public long TotalReferencedSize { get; private set; }
        public long TotalUnreferencedSize { get; private set; }
        public long TotalSize
        {
            get
            {
                return this.TotalReferencedSize + this.TotalUnreferencedSize;
            }
        }

        public CacheFolderSize(long totalReferencedSize, long totalUnreferencedSize)
        {
            this.TotalReferencedSize = totalReferencedSize;
            this.TotalUnreferencedSize = totalUnreferencedSize;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.CurrentCulture,
                "Referenced={0}, Unreferenced={1}, Total={2}",
                this.TotalReferencedSize, this.TotalUnreferencedSize, this.TotalSize);
        }

        #region IEquatable<CacheFolderSize> members

        /// <summary>
        /// Two instances are equal only when both counts match; TotalSize needs no check because it
        /// is derived from them.
        /// </summary>
        public bool Equals(CacheFolderSize other)
        {
            if (other == null)
            {
                return false;
            }

            return (this.TotalReferencedSize == other.TotalReferencedSize) &&
                (this.TotalUnreferencedSize == other.TotalUnreferencedSize);
        }

        #endregion
    }
}
