using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Base of the typed identifiers that wrap a Guid. Two ids are equal when they are of the same
    /// type and hold the same Guid, so a ClassModuleId never equals an ApplicationModuleId of the
    /// same value.
    /// </summary>
    [DataContract]
    public abstract class GuidBase
    {
        /// <summary>
        /// Gets the Guid of this id.
        /// </summary>
        [DataMember]
        public Guid Id { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="GuidBase"/> class.
        /// </summary>
        /// <param name="id">The Guid of the id.</param>
        protected GuidBase(Guid id)
        {
            this.Id = id;
        }

        /// <summary>
        /// Converts the string form of a Guid, as ToString writes it, into a Guid.
        /// </summary>
        /// <param name="id">The string form of the Guid.</param>
        /// <returns>The Guid.</returns>
        public static Guid Parse(string id)
        {
            return Guid.Parse(id);
        }

        public static bool operator ==(GuidBase lhs, GuidBase rhs)
        {
            if (ReferenceEquals(lhs, null))
            {
                return ReferenceEquals(rhs, null);
            }
            return lhs.Equals(rhs);
        }

        public static bool operator !=(GuidBase lhs, GuidBase rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            GuidBase other = obj as GuidBase;
            if (ReferenceEquals(other, null) || other.GetType() != this.GetType())
            {
                return false;
            }
            return this.Id == other.Id;
        }

        public override int GetHashCode()
        {
            return this.Id.GetHashCode();
        }

        /// <summary>
        /// Returns the Guid in its "D" form in upper case, as the id names its folder in the
        /// repository (the path patterns match upper-case hex digits only).
        /// </summary>
        public override string ToString()
        {
            return this.Id.ToString().ToUpperInvariant();
        }
    }
}
