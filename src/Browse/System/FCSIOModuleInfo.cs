using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System {
    /// <summary>
    /// The FCS IO module info class.
    /// </summary>
    public class FCSIOModuleInfo : IFCSIOModuleInfo {
        /// <summary>
        /// The name property.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; private set; }
        /// <summary>
        /// Gets the generation statuses.
        /// </summary>
        /// <value>
        /// The generation statuses.
        /// </value>
        public IDictionary<Urp, string> GenerationStatuses { get; private set; }
        /// <summary>
        /// Gets the related URP set.
        /// </summary>
        /// <value>
        /// The related urp set.
        /// </value>
        public IFCSIOModuleUrpSet RelatedUrpSet { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FCSIOModuleInfo"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="generationStatuses">The generation statuses.</param>
        /// <param name="urpSet">The URP set.</param>
        public FCSIOModuleInfo(string name, IDictionary<Urp, string> generationStatuses, IFCSIOModuleUrpSet urpSet){
            // Only the name takes part in equality; the generation statuses and URP set are stored
            // by reference and ignored by Equals and GetHashCode.
            Name = name;
            GenerationStatuses = generationStatuses;
            RelatedUrpSet = urpSet;
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns><c>true</c> if the specified object is equal to this
        /// instance; false otherwise.</returns>
        public override bool Equals(object obj) {
            // A subclass instance can compare equal to a base instance, because the "as" cast
            // accepts derived types.
            FCSIOModuleInfo fIO = obj as FCSIOModuleInfo;
            if (fIO == null) {
                return false;
            }
            // Equality is by name alone, with an ordinal, case-sensitive string comparison, so two
            // modules with the same name but different statuses are equal. A null Name throws
            // NullReferenceException here.
            return Name.Equals(fIO.Name);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>A hash code for this instance, suitable for use in hashing
        /// algorithms and data structures like a hash table.</returns>
        public override int GetHashCode() {
            // Kept in step with Equals: both use only Name, so equal objects always hash alike. A
            // null Name throws here too.
            return Name.GetHashCode();
        }
    }
}
