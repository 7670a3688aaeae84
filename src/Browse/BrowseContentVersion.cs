/*
 * Holds two change set IDs, Latest and Previous, as a serializable data contract. Its equality and
 * hash code both depend on Latest alone.
 */
using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse
{
    [DataContract]
    public class BrowseContentVersion
    {
        [DataMember]
        public ChangeSetId Latest { get; private set; }

        [DataMember]
        public ChangeSetId Previous { get; private set; }

        public BrowseContentVersion(ChangeSetId latest, ChangeSetId previous)
        {
            this.Latest = latest;
            this.Previous = previous;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            BrowseContentVersion item = obj as BrowseContentVersion;
            if (item == null)
            {
                return false;
            }
            // Previous is ignored, so the pairs 5/4 and 5/3 compare equal, and GetHashCode follows
            // the same rule.
            return this.Latest.Equals(item.Latest);
        }

        public override int GetHashCode()
        {
            return this.Latest.GetHashCode();
        }
    }
}
