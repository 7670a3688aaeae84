/*
 * Declares a single getter that supplies an EngineeredFileId.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
	public interface IEngineeredFileIdCreator
	{
		EngineeredFileId GetEngineeredFileId();
	}
}
