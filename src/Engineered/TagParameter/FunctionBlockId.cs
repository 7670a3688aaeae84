using System.Globalization;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter
{
    /// <summary>
    /// Identifies a function block within a module by its number; equal by number.
    /// </summary>
    [DataContract]
    public class FunctionBlockId
    {
        /// <summary>
        /// Gets the function block number.
        /// </summary>
        [DataMember]
        public int id { get; private set; }

        public FunctionBlockId(int id)
        {
            this.id = id;
        }

        public override bool Equals(object obj)
        {
            FunctionBlockId other = obj as FunctionBlockId;
            return other != null && this.id == other.id;
        }

        public override int GetHashCode()
        {
            return this.id.GetHashCode();
        }

        public override string ToString()
        {
            return this.id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
