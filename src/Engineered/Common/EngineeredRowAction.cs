/*
 * Per-row edit state with fixed numeric values, where zero means no change.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
	public enum EngineeredRowAction
	{
		NoChange = 0,
		Add = 1,
		Delete = 2,
		Modify = 3,
	}
}
