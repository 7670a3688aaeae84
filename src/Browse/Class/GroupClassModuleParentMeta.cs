/*
 * Wraps a GroupClassModuleId as a data-contract parent reference whose equality and hash code come
 * only from that id, so two instances with equal ids compare equal and land in the same hash
 * bucket.
 */
using System;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class
{
    [DataContract]
    public class GroupClassModuleParentMeta
    {
        [DataMember]
        public GroupClassModuleId Id { get; private set; }

        public GroupClassModuleParentMeta(GroupClassModuleId id)
        {
            // Equals and GetHashCode dereference Id unguarded, so they rely on this check keeping
            // it non-null.
            ArgumentChecker.CheckNull(id, "id");
            this.Id = id;
        }

        public bool Equals(GroupClassModuleParentMeta other)
        {
            if (other == null)
            {
                return false;
            }
            return this.Id.Equals(other.Id);
        }

        public override bool Equals(object obj)
        {
            // An object of another type becomes null through the as cast, so it compares unequal
            // rather than throwing.
            return Equals(obj as GroupClassModuleParentMeta);
        }

        public override int GetHashCode()
        {
            return this.Id.GetHashCode();
        }
    }
}
