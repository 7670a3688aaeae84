/*
 * Records where a stocker's data came from; zero means no source.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
	public enum StockerSource
	{
		None = 0,
		Urp,
		Token,
		Local,
	}
}
