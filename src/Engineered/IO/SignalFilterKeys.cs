using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IO
{
    /// <summary>
    /// The key a rule source is filtered by: one IO signal, named by its IO tag. Keys are equal
    /// when their tags are (ordinal).
    /// </summary>
    [DataContract]
    [Serializable]
    public class SignalFilterKeys : IEquatable<SignalFilterKeys>
    {
        [DataMember]
        public string IOTag { get; private set; }

        public SignalFilterKeys(string ioTag)
        {
            if (ioTag == null)
            {
                throw new ArgumentNullException("ioTag");
            }
            this.IOTag = ioTag;
        }

        public bool Equals(SignalFilterKeys other)
        {
            return other != null && string.Equals(this.IOTag, other.IOTag, StringComparison.Ordinal);
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as SignalFilterKeys);
        }

        public override int GetHashCode()
        {
            return this.IOTag.GetHashCode();
        }

        public override string ToString()
        {
            return this.IOTag;
        }
    }
}
