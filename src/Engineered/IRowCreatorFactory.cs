/*
 * Internal factory that pairs a data kind's container reader or reader-writer with a dataset
 * configuration to produce an IRowCreator. The tag parameter, generic name, IO, safety IO, IOM and
 * safety IOM creators accept any configuration holder. Alarm attribute requires its own holder
 * class, and both communication data kinds require the CIO holder, which adds lookups per type.
 * The plain and safety variants share one reader-writer interface.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
	internal interface IRowCreatorFactory
	{
		IRowCreator CreateTagParameterRowCreator(
			TagParameter.ITagParameterContainerReaderWriter containerReaderWriter,
			IDataSetConfigurationHolder dataSetConfig);
		IRowCreator CreateGenericNameRowCreator(
			GenericName.IGenericNameContainerReaderWriter containerReaderWriter,
			IDataSetConfigurationHolder dataSetConfig);
		IRowCreator CreateAlarmAttributeRowCreator(
			AlarmAttribute.IAlarmAttributeContainerReaderWriter containerReaderWriter,
			DataSetConfigurationHolderForAlarmAttribute dataSetConfig);
		IRowCreator CreateIORowCreator(
			IO.IIOContainerReaderWriter containerReaderWriter,
			IDataSetConfigurationHolder dataSetConfig);
		IRowCreator CreateSIORowCreator(
			IO.IIOContainerReaderWriter containerReaderWriter,
			IDataSetConfigurationHolder dataSetConfig);
		IRowCreator CreateIOMRowCreator(
			IOM.IIOMContainerReaderWriter containerReaderWriter,
			IDataSetConfigurationHolder dataSetConfig);
		IRowCreator CreateSIOMRowCreator(
			IOM.IIOMContainerReaderWriter containerReaderWriter,
			IDataSetConfigurationHolder dataSetConfig);
		/// <summary>
		/// Tuning parameter takes only a container reader, not a reader-writer.
		/// </summary>
		IRowCreator CreateTuningParameterRowCreator(
			TuningParameter.ITuningParameterContainerReader containerReader,
			IDataSetConfigurationHolder dataSetConfig);
		IRowCreator CreateCommunicationDataRowCreator(
			CommData.ICommunicationDataContainerReaderWriter_ containerReaderWriter,
			IDataSetConfigurationHolderForCIO dataSetConfig);
		IRowCreator CreateSafetyCommunicationDataRowCreator(
			CommData.ICommunicationDataContainerReaderWriter_ containerReaderWriter,
			IDataSetConfigurationHolderForCIO dataSetConfig);
	}
}
