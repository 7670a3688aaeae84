/*
 * Pairs a safety I/O parameter profile name with its related URP, and both must be non-null.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    public class SafetyIOParameterProfileInfo : ISafetyIOParameterProfileInfo
    {
        public string Name { get; private set; }
        public Urp RelatedUrp { get; private set; }
        public SafetyIOParameterProfileInfo(string name, Urp relatedUrp)
        {
            ArgumentChecker.CheckNull(name, "name");
            ArgumentChecker.CheckNull(relatedUrp, "relatedUrp");

            this.Name = name;
            this.RelatedUrp = relatedUrp;
        }
    }
}
