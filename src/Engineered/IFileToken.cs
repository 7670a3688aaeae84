/*
 * Declares one file's token, made of its Rpr and a change set id of type long.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
	public interface IFileToken
	{
		Rpr GetRpr();
		long GetChangeSetId();
	}
}
