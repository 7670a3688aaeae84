/*
 * Holds a CI list's id, name, type and related URP set, with equality defined by id alone.
 */
using System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    public class CIListInfo : ICIListInfo
    {
        public CIListId Id { get; private set; }
        public string Name { get; private set; }
        public CIListType Type { get; private set; }
        public ICIListUrpSet RelatedUrpSet { get; private set; }

        public CIListInfo(CIListId id, string name, CIListType type, ICIListUrpSet urpSet)
        {
            // Id and name must not be null. Type and urpSet are stored unchecked, so RelatedUrpSet
            // may be null.
            if (id == null)
            {
                throw new ArgumentNullException("Id");
            }

            if (name == null)
            {
                throw new ArgumentNullException("Name");
            }

            this.Id = id;
            this.Name = name;
            this.Type = type;
            this.RelatedUrpSet = urpSet;
        }

        public override bool Equals(object obj)
        {
            CIListInfo other = obj as CIListInfo;

            if (other == null)
            {
                return false;
            }

            // Only Id is compared, so two infos with the same id but different names or types are
            // equal. GetHashCode uses the same id, so dictionary and set lookups agree with
            // Equals.
            return this.Id.Equals(other.Id);
        }

        public override int GetHashCode()
        {
            return this.Id.GetHashCode();
        }
    }
}
