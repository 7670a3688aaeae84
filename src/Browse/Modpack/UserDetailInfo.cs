/*
 * Holds a user's name as a data contract object, with equality and hashing both taken from that
 * name, so two instances with the same name match as dictionary keys.
 */
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack
{
    [DataContract]
    public class UserDetailInfo
    {
        /// <summary>
        /// The private field, not the property, is what gets serialized, under the key "name".
        /// </summary>
        [DataMember(Name = "name")]
        string name;

        /// <summary>
        /// Name of the user.
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }

            private set
            {
                name = value;
            }
        }

        public UserDetailInfo(string name)
        {
            this.Name = name;
        }
        public override bool Equals(object obj)
        {
            var objNode = obj as UserDetailInfo;
            if (objNode == null)
            {
                return false;
            }

            // String equality here is ordinal and case-sensitive.
            return Name.Equals(objNode.Name);
        }

        public override int GetHashCode()
        {
            return Name.GetHashCode();
        }
    }
}
