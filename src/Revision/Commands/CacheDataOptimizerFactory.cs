/*
 * Creates a CacheDataOptimizer from a new RawSvnClient, SqliteSvnWcDbFiller and
 * GlobalInterProcessOccupationLockCreator, each built fresh on every Create call.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Persistence.Revision.Db.Sqlite;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Commands
{
	public class CacheDataOptimizerFactory : ICacheDataOptimizerFactory
	{
		public ICacheDataOptimizer Create()
		{
			return new CacheDataOptimizer(
				new RawSvnClient(),
				new SqliteSvnWcDbFiller(),
				new GlobalInterProcessOccupationLockCreator("** NotUsedPath **"));
		}
	}
}
