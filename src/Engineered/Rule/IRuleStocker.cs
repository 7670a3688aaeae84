/*
 * Holds rule source data and serves it whole or narrowed by filter keys, in the same nested
 * dictionary shape that IRuleSourceSignalPurveyor returns.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IO;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Rule
{
    public interface IRuleStocker
    {
        Dictionary<SignalFilterKeys, Dictionary<string, IReadOnlyCell>> GetRuleAllSource();

        Dictionary<SignalFilterKeys, Dictionary<string, IReadOnlyCell>> GetRuleSource(IList<SignalFilterKeys> filterList);
    }
}
