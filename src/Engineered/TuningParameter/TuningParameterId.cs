/*
 * Serves as a value key for tuning parameter rows in the container's dictionary and the views' id
 * sets. Its three fields are data members, so an id survives data contract serialization.
 */
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TuningParameter
{
    /// <summary>
    /// Identifies a tuning parameter row by module, function block and data item; equal when all
    /// three are equal.
    /// </summary>
    [DataContract]
    public class TuningParameterId
    {
        [DataMember]
        private readonly string moduleId;
        [DataMember]
        private readonly int functionBlockId;
        [DataMember]
        private readonly string dataItem;

        public TuningParameterId(string moduleId, int functionBlockId, string dataItem)
        {
            this.moduleId = moduleId;
            this.functionBlockId = functionBlockId;
            this.dataItem = dataItem;
        }

        public override bool Equals(object obj)
        {
            TuningParameterId other = obj as TuningParameterId;
            // string.Equals is ordinal and accepts nulls, so two ids with null module ids and
            // equal other parts are equal.
            return other != null
                && string.Equals(this.moduleId, other.moduleId)
                && this.functionBlockId == other.functionBlockId
                && string.Equals(this.dataItem, other.dataItem);
        }

        public override int GetHashCode()
        {
            // Combines the parts with XOR. For example, a module hash h with block 5 and a null
            // data item gives h ^ 5 ^ 0.
            return (this.moduleId == null ? 0 : this.moduleId.GetHashCode())
                ^ this.functionBlockId
                ^ (this.dataItem == null ? 0 : this.dataItem.GetHashCode());
        }
    }
}
