using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System {
    /// <summary>
    /// The FCS IO module for field device info class
    /// </summary>
    public class FCSIOModuleForFieldDeviceInfo : IFCSIOModuleForFieldDeviceInfo {
        /// <summary>
        /// The name property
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
        public IFCSIOModuleForFieldDeviceUrpSet RelatedUrpSet { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FCSIOModuleForFieldDeviceInfo"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="generationStatuses">The generation statuses.</param>
        /// <param name="urpSet">The URP set.</param>
        public FCSIOModuleForFieldDeviceInfo(string name, IDictionary<Urp, string> generationStatuses, IFCSIOModuleForFieldDeviceUrpSet urpSet) {
            // The dictionary and URP set are stored as given, not copied, so later changes by the
            // caller show through this object.
            Name = name;
            // A null dictionary is accepted here; nothing in this class checks it.
            GenerationStatuses = generationStatuses;
            RelatedUrpSet = urpSet;
        }
    }
}
