using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation
{
    /// <summary>
    /// The last-modified mark of an IO parameter profile. The server compares the token a client
    /// holds with the profile's current one; equal texts mean an unchanged profile.
    /// </summary>
    [DataContract]
    public class IOParameterProfileModifiedToken
    {
        [DataMember]
        public string Value { get; private set; }

        public IOParameterProfileModifiedToken(string value)
        {
            this.Value = value;
        }

        public override bool Equals(object obj)
        {
            var other = obj as IOParameterProfileModifiedToken;
            return other != null && string.Equals(this.Value, other.Value);
        }

        public override int GetHashCode()
        {
            return this.Value == null ? 0 : this.Value.GetHashCode();
        }
    }
}
