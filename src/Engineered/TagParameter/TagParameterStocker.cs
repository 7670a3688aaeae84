/*
 * Wraps an engineered data stocker so it can be passed where a tag-parameter or generic-name
 * stocker is expected, and hands the same instance back through GetEngineeredDataStocker.
 */
using System;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.GenericName;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter
{
    [Serializable]
    [DataContract]
    [KnownType(typeof(EngineeredDataStocker))]
    public class TagParameterStocker : ITagParameterStocker, IGenericNameStocker
    {
        /// <summary>
        /// Serialized under this explicit name; the KnownType attribute lets this interface-typed
        /// field carry an EngineeredDataStocker.
        /// </summary>
        [DataMember(Name = "engineeredDataStocker")]
        private IEngineeredDataStocker engineeredDataStocker;

        public TagParameterStocker(IEngineeredDataStocker stocker)
        {
            engineeredDataStocker = stocker;
        }

        public IEngineeredDataStocker GetEngineeredDataStocker()
        {
            return engineeredDataStocker;
        }

    }
}
