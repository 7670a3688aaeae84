/*
 * Extends the public handler factory with internal readers. The IO, SIO, both communication data
 * kinds and tag parameters get ISQLiteFileReader instances. Alarm attributes, alarm profiles,
 * tuning parameters and module rules get DataSet-returning handlers, two further creators return
 * data-model readers, and one returns an ITypFileAccessor.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.GenericName;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
	public interface IInternalEngineeredFileHandlerFactory : IEngineeredFileHandlerFactory
	{
		ISQLiteFileReader CreateIOFileReader();
		ISQLiteFileReader CreateSIOFileReader();
		ISQLiteFileReader CreateCommunicationDataFileReader();
		ISQLiteFileReader CreateSafetyCommunicationDataFileReader();
		ISQLiteFileReader CreateTagParameterFileHandler();
		IEngineeredFileHandler CreateAlarmAttributeFileHandler();
		IEngineeredFileHandler CreateAlarmProfileFileHandler();
		IEngineeredFileHandler CreateTuningParameterFileHandler();
		IEngineeredFileHandler CreateModuleRuleFileHandler();
		IEngineeredFileHandlerForDataModel CreateFCSSwitchMessageFileHandler();
		Common.IFileReaderForDataModel CreateModuleRuleIOUpdateStatesFileHandler();
		ITypFileAccessor CreateTypFileAccessor();
	}
}
