/*
 * Declares a reader that turns a stream into an object of a reference type T chosen by the caller.
 */
using System.IO;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
	public interface IEngineeredFileHandlerForDataModel
	{
		T Read<T>(Stream stream) where T : class;
	}
}
