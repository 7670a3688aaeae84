using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Identifies a session of the revision communication service; the server hands it out.
    /// </summary>
    /// <remarks>
    /// This class is immutable. Two instances are equal when their Id values are.
    /// </remarks>
    [Serializable]
    [DataContract]
    public class SessionId : IEquatable<SessionId>
    {
        [DataMember(Name = "id")]
        private string id;

        /// <summary>
        /// Initializes a new instance of the <see cref="SessionId"/> class.
        /// </summary>
        /// <param name="id">The identifier given by the server.</param>
        /// <exception cref="ArgumentNullException">id is null.</exception>
        public SessionId(string id)
        {
            if (id == null)
            {
                throw new ArgumentNullException("id");
            }
            this.id = id;
        }

        /// <summary>
        /// Gets the identifier.
        /// </summary>
        public string Id
        {
            get { return this.id; }
        }

        /// <summary>
        /// Determines whether the other instance has the same Id.
        /// </summary>
        public bool Equals(SessionId other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            return string.Equals(this.id, other.id, StringComparison.Ordinal);
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            return Equals(obj as SessionId);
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
            return this.id;
        }
    }
}
