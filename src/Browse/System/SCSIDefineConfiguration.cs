/*
 * Holds the generation statuses keyed by URP, the related URP set and the output configuration
 * together. The constructor rejects a null for any of the three before assigning anything. The
 * dictionary is stored as passed, not copied, so later changes the caller makes to it show through
 * GenerationStatuses.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    internal class SCSIDefineConfiguration : ISCSIDefineConfiguration
    {
        public IDictionary<Urp, string> GenerationStatuses { get; private set; }

        public ISCSIDefineUrpSet RelatedUrpSet { get; private set; }

        public ISCSIDefineOutputConfiguration OutputConfiguration { get; private set; }

        public SCSIDefineConfiguration(IDictionary<Urp, string> generationStatuses, ISCSIDefineUrpSet relatedUrpSet, ISCSIDefineOutputConfiguration outputConfiguration)
        {
            ArgumentChecker.CheckNull(generationStatuses, "generationStatuses");
            ArgumentChecker.CheckNull(relatedUrpSet, "relatedUrpSet");
            ArgumentChecker.CheckNull(outputConfiguration, "outputConfiguration");

            this.GenerationStatuses = generationStatuses;
            this.RelatedUrpSet = relatedUrpSet;
            this.OutputConfiguration = outputConfiguration;
        }
    }
}
