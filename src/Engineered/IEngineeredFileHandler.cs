/*
 * Declares a reader that parses a stream into an ADO.NET DataSet.
 */
using System.Data;
using System.IO;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
	public interface IEngineeredFileHandler
	{
		DataSet Read(Stream stream);
	}
}
