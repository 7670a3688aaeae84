/*
 * Declares a factory for file handlers of three kinds. Each kind has two creators returning the
 * same interface: IO and SIO, IOM and SIOM, and plain and Safety communication data.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IOM;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
	public interface IEngineeredFileHandlerFactory
	{
		IIOFileHandler CreateIOFileHandler();
		IIOFileHandler CreateSIOFileHandler();
		IIOMFileHandler CreateIOMFileHandler();
		IIOMFileHandler CreateSIOMFileHandler();
		ICommunicationDataFileHandler CreateCommunicationDataFileHandler();
		ICommunicationDataFileHandler CreateSafetyCommunicationDataFileHandler();
	}
}
