using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.CLI.Services.Revision
{
    /// <summary>
    /// Names one svn connection tunnelled through the revision service; it travels in a message
    /// header and keys the handlers of the connection.
    /// </summary>
    [DataContract]
    [Serializable]
    public sealed class CommunicatorIdCLI : IEquatable<CommunicatorIdCLI>, IDisposable
    {
        public CommunicatorIdCLI(long value)
        {
            this.Value = value;
        }

        [DataMember]
        public long Value { get; private set; }

        public bool Equals(CommunicatorIdCLI other)
        {
            return other != null && other.Value == this.Value;
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as CommunicatorIdCLI);
        }

        public override int GetHashCode()
        {
            return this.Value.GetHashCode();
        }

        /// <summary>An id holds nothing to release; the event handler disposes its last id on cleanup.</summary>
        public void Dispose()
        {
        }

        public override string ToString()
        {
            return this.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
