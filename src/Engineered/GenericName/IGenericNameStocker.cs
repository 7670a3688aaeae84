/*
 * Contract for an object that hands out its engineered data stocker.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.GenericName
{
    public interface IGenericNameStocker
    {
        IEngineeredDataStocker GetEngineeredDataStocker();
    }
}
