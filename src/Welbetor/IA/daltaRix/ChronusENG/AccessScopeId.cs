using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Identifies an access scope.
    /// </summary>
    /// <remarks>
    /// This class is immutable. Two instances are equal when their Id values are.
    /// </remarks>
    [Serializable]
    [DataContract]
    public class AccessScopeId : IEquatable<AccessScopeId>
    {
        [DataMember(Name = "id")]
        private int id;

        /// <summary>
        /// Initializes a new instance of the <see cref="AccessScopeId"/> class.
        /// </summary>
        /// <param name="id">The number of the access scope.</param>
        public AccessScopeId(int id)
        {
            this.id = id;
        }

        /// <summary>
        /// Gets the number of the access scope.
        /// </summary>
        public int Id
        {
            get { return this.id; }
        }

        /// <summary>
        /// Determines whether the other instance has the same Id.
        /// </summary>
        public bool Equals(AccessScopeId other)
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
            return Equals(obj as AccessScopeId);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return this.id;
        }

        /// <summary>
        /// Returns the Id as text.
        /// </summary>
        public override string ToString()
        {
            return this.id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
