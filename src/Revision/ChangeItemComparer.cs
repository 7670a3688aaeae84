/*
 * Compares change items by value: two items are equal when their action, content-modified flag,
 * node kind and properties-modified flag all match, and two null items are equal.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    public class ChangeItemComparer : IEqualityComparer<IChangeItem>
    {
        public bool Equals(IChangeItem x, IChangeItem y)
        {
            // The same reference, including two nulls, is equal before any property is read, so a
            // null against a non-null item is the only null case left below.
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            if (x == null)
            {
                return y == null;
            }
            else if (y == null)
            {
                return false;
            }

            return x.Action == y.Action
                   && x.ContentModified == y.ContentModified
                   && x.NodeKind == y.NodeKind
                   && x.PropertiesModified == y.PropertiesModified;
        }

        public int GetHashCode(IChangeItem obj)
        {
            if (obj == null)
            {
                return 0;
            }

            return obj.GetHashCode();
        }
    }
}
