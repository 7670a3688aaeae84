/*
 * Zero is the container master's change set id, which the file handler's ChangeSetId read refers
 * to.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
	public static class EngineeredChangeSetId
	{
		public const long CONTAINER_MASTER = 0;// ContainerMaster
	}
}
