/*
 * Equality for LockedPath that looks only at Path and IsLightLock, so entries differing in any
 * other member count as the same. GetHashCode hashes the same two members, so items that compare
 * equal also hash equal in a set or dictionary.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client
{
    /// <summary>
    /// LockedPathIgnoreDateTimeComparer.
    /// </summary>
    internal class LockedPathIgnoreDateTimeComparer : IEqualityComparer<LockedPath>
    {
        /// <summary>
        /// Equals.
        /// </summary>
        /// <param name="x">x.</param>
        /// <param name="y">y.</param>
        /// <returns>boolean.</returns>
        public bool Equals(LockedPath x, LockedPath y)
        {
            if (object.ReferenceEquals(x, y))
            {
                return true;
            }

            if ((x == null) || (y == null))
            {
                return false;
            }

            // object.Equals treats two null paths as equal and a single null path as unequal.
            if (!object.Equals(x.Path, y.Path))
            {
                return false;
            }

            if (x.IsLightLock != y.IsLightLock)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// GetHashCode.
        /// </summary>
        /// <param name="obj">obj.</param>
        /// <returns>HashCode.</returns>
        public int GetHashCode(LockedPath obj)
        {
            if (obj == null)
            {
                // Null hashes to 0, consistent with Equals treating two nulls as equal.
                return 0;
            }

            return new
            {
                Path = obj.Path,
                IsLightLock = obj.IsLightLock
            }.GetHashCode();
        }
    }
}
