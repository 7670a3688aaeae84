/*
 * Wraps one safety I/O parameter profile cache for serialization, rather than a sequence. The
 * cache is passed to ArgumentChecker.CheckNull and then stored.
 */
using System.Runtime.Serialization;

using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package
{
    [DataContract]
    [KnownType(typeof(SafetyIOParameterProfileCache))]
    public class SafetyIOParameterProfilePackage : ISafetyIOParameterProfilePackage
    {
        /// <summary>
        /// The member is declared through the interface, so deserializing it relies on the
        /// SafetyIOParameterProfileCache known type above.
        /// </summary>
        [DataMember]
        public ISafetyIOParameterProfileCache Cache { get; private set; }

        /// <summary>
        /// Package class constructor
        /// </summary>
        /// <param name="cache"></param>
        public SafetyIOParameterProfilePackage(ISafetyIOParameterProfileCache cache)
        {
            ArgumentChecker.CheckNull(cache, "cache");

            this.Cache = cache;
        }
    }
}
