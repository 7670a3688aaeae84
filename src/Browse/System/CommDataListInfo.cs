/*
 * Holds one communication data list's id, name and URP set, with equality and hashing based only
 * on the id. Two instances with the same Id are equal even when their Name or RelatedUrpSet
 * differ.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    internal class CommDataListInfo : ICommDataListInfo
    {
        public CommDataListId Id { get; private set; }

        public string Name { get; private set; }

        /// <summary>
        /// Urp Set for CommDataList
        /// </summary>
        public ICommDataListUrpSet RelatedUrpSet { get; private set; }

        public CommDataListInfo(
            CommDataListId commDataListId,
            string name,
            ICommDataListUrpSet urpSet)
        {
            Id = commDataListId;
            Name = name;
            RelatedUrpSet = urpSet;
        }


        /// <summary>
        /// Returns false for null and for any object that is not a CommDataListInfo, including
        /// other ICommDataListInfo implementations. Otherwise it compares only Id.
        /// </summary>
        public override bool Equals(object obj)
        {
            CommDataListInfo other = obj as CommDataListInfo;

            if (other == null)
            {
                return false;
            }

            return Id.Equals(other.Id);
        }

        /// <summary>
        /// Uses only Id, matching Equals, so equal instances always give the same hash code and act
        /// as one key in dictionaries and sets.
        /// </summary>
        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
    }
}
