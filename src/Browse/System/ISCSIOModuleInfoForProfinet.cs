/*
 * SCS IO module info that adds a Profinet Urp set.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    public interface ISCSIOModuleInfoForProfinet : ISCSIOModuleInfo
    {
        IProfinetUrpSet ProfinetUrpSet { get; }
    }
}
