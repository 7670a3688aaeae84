using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    /// <summary>
    /// The HIS graphic info class.
    /// </summary>
    public class HISGraphicInfo : IHISGraphicInfo {
        /// <summary>
        /// The name property.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; private set; }
        /// <summary>
        /// The graphic type property.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        public GraphicType Type { get; private set; }
        /// <summary>
        /// The related urp property.
        /// </summary>
        /// <value>
        /// The related urp.
        /// </value>
        public Urp RelatedUrp { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="HISGraphicInfo"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="type">The graphic type.</param>
        /// <param name="relatedUrp">The related URP.</param>
        public HISGraphicInfo(string name, GraphicType type, Urp relatedUrp){
            // Nothing is validated; a null name is accepted but breaks Equals and GetHashCode.
            Name = name;
            Type = type;
            RelatedUrp = relatedUrp;
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns><c>true</c> if the specified object is equal to this
        /// instance; false otherwise.</returns>
        public override bool Equals(object obj) {
            // The "as" cast accepts derived types, so equality is not symmetric-checked by exact
            // type.
            HISGraphicInfo hisInfo = obj as HISGraphicInfo;
            if (hisInfo == null) {
                return false;
            }
            // Graphics are equal by name only; Type and RelatedUrp are ignored, so same-named
            // graphics of different types collapse together in a set.
            return Name.Equals(hisInfo.Name);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>A hash code for this instance, suitable for use in hashing
        /// algorithms and data structures like a hash table.</returns>
        public override int GetHashCode() {
            // Hashes on Name only, matching Equals; a null Name throws NullReferenceException.
            return Name.GetHashCode();
        }
    }
}
