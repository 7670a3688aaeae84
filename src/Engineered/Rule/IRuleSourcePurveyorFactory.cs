/*
 * Factory contract that produces the object gathering rule source signals.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IO;


namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Rule
{
    public interface IRuleSourcePurveyorFactory
    {
        IRuleSourceSignalPurveyor CreateRuleSourceSignalPurveyor();
    }
}
