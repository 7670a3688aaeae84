using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Identifies a repository by its UUID.
    /// </summary>
    /// <remarks>
    /// This class is immutable. Two instances are equal when their Id values are.
    /// </remarks>
    [Serializable]
    [DataContract]
    public class RepositoryId : IEquatable<RepositoryId>
    {
        [DataMember(Name = "id")]
        private Guid id;

        /// <summary>
        /// Initializes a new instance of the <see cref="RepositoryId"/> class.
        /// </summary>
        /// <param name="id">The UUID of the repository.</param>
        public RepositoryId(Guid id)
        {
            this.id = id;
        }

        /// <summary>
        /// Gets the UUID of the repository.
        /// </summary>
        public Guid Id
        {
            get { return this.id; }
        }

        /// <summary>
        /// Determines whether the other instance has the same Id.
        /// </summary>
        public bool Equals(RepositoryId other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            return this.id == other.id;
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            return Equals(obj as RepositoryId);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return this.id.GetHashCode();
        }

        /// <summary>
        /// Returns the Id as text.
        /// </summary>
        public override string ToString()
        {
            return this.id.ToString();
        }
    }
}
