using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.ControlLogic
{
    /// <summary>
    /// Kind of reference by which a tag of one FCS is referred to from another.
    /// </summary>
    [DataContract]
    public enum ReferenceTagTypeDefinitions
    {
        /// <summary>No kind of reference.</summary>
        [EnumMember]
        None = 0,

        /// <summary>Reference tag of a DCS (ChronusTagType.ReferenceTag_Dcs).</summary>
        [EnumMember]
        ReferenceTag_Dcs = 1
    }
}
