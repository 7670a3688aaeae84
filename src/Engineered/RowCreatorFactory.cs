/*
 * Builds the row creator for each engineered data kind from a container reader or reader-writer
 * and a data set configuration. Every Create method checks both arguments with
 * ArgumentChecker.CheckNull, then constructs a new creator that also receives the URP helper fixed
 * at construction, so all creators from one factory share that helper. Nothing is cached, and each
 * call yields a fresh instance. The S-prefixed IO and IOM methods construct the same creator
 * classes as their unprefixed counterparts, while the safety communication method has its own
 * class.
 */
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.GenericName;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.AlarmAttribute;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IOM;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TuningParameter;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.SCIO;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered {
    /// <summary>
    /// COACH行生成オブジェクトのファクトリ。
    /// </summary>
    class RowCreatorFactory : IRowCreatorFactory {
        /// <summary>
        /// Logger bound to this instance by LoggerManager at construction.
        /// </summary>
        private readonly Welbetor.IA.daltaRix.ChronusENG.Log.ILogger logger;

        /// <summary>
        /// Handed unchanged to every creator this factory builds, so using a different helper means
        /// creating a new factory.
        /// </summary>
        private readonly IUrpHelper urpHelper;

        /// <summary>
        /// オブジェクトを初期化します。
        /// </summary>
        /// <param name="urpHelper">URPヘルパ</param>
        public RowCreatorFactory(IUrpHelper urpHelper) {
            // Checked first, before the logger is fetched or any field is assigned.
            ArgumentChecker.CheckNull(urpHelper, "urpHelper");
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.urpHelper = urpHelper;
        }



        /// <summary>
        /// TagParameterRowCreatorを生成します。
        /// </summary>
        /// <param name="containerReaderWriter">コンテナReaderWriter</param>
        /// <returns>生成したTagParameterRowCreator</returns>
        public IRowCreator CreateTagParameterRowCreator(ITagParameterContainerReaderWriter containerReaderWriter, IDataSetConfigurationHolder dataSetConfig) {
            // The container is checked before the configuration, here and in every other Create
            // method.
            ArgumentChecker.CheckNull(containerReaderWriter, "containerReaderWriter");
            ArgumentChecker.CheckNull(dataSetConfig, "dataSetConfig");
            // A new TagParameterRowCreator per call, taking the container, the shared URP helper
            // and the configuration in that order, which is the same argument order every creator
            // here uses.
            return new TagParameterRowCreator(containerReaderWriter, urpHelper, dataSetConfig);
        }

        /// <summary>
        /// GenericNameRowCreatorを生成します。
        /// </summary>
        /// <param name="containerReaderWriter">コンテナReaderWriter</param>
        /// <returns>生成したGenericNameRowCreator</returns>
        public IRowCreator CreateGenericNameRowCreator(IGenericNameContainerReaderWriter containerReaderWriter, IDataSetConfigurationHolder dataSetConfig) {
            ArgumentChecker.CheckNull(containerReaderWriter, "containerReaderWriter");
            ArgumentChecker.CheckNull(dataSetConfig, "dataSetConfig");
            // Each call returns a distinct GenericNameRowCreator, so a caller that needs one
            // shared creator has to keep the returned instance.
            return new GenericNameRowCreator(containerReaderWriter, urpHelper, dataSetConfig);
        }

        /// <summary>
        /// AlarmAttributeRowCreatorを生成します。
        /// </summary>
        /// <param name="containerReaderWriter">コンテナReaderWriter</param>
        /// <returns>生成したAlarmAttributeRowCreator</returns>
        public IRowCreator CreateAlarmAttributeRowCreator(IAlarmAttributeContainerReaderWriter containerReaderWriter, DataSetConfigurationHolderForAlarmAttribute dataSetConfig) {
            ArgumentChecker.CheckNull(containerReaderWriter, "containerReaderWriter");
            ArgumentChecker.CheckNull(dataSetConfig, "dataSetConfig");
            // The configuration parameter is the concrete
            // DataSetConfigurationHolderForAlarmAttribute type, so only that class or a subclass
            // can be passed, unlike the IDataSetConfigurationHolder methods.
            return new AlarmAttributeRowCreator(containerReaderWriter, urpHelper, dataSetConfig);
        }

        /// <summary>
        /// IORowCreatorを生成します。
        /// </summary>
        /// <param name="containerReaderWriter">コンテナReaderWriter</param>
        /// <returns>生成したIORowCreator</returns>
        public IRowCreator CreateIORowCreator(IIOContainerReaderWriter containerReaderWriter, IDataSetConfigurationHolder dataSetConfig) {
            ArgumentChecker.CheckNull(containerReaderWriter, "containerReaderWriter");
            ArgumentChecker.CheckNull(dataSetConfig, "dataSetConfig");
            // Shares its container and configuration types with CreateSIORowCreator.
            return new IORowCreator(containerReaderWriter, urpHelper, dataSetConfig);
        }

        /// <summary>
        /// SIORowCreatorを生成します。
        /// </summary>
        /// <param name="containerReaderWriter">コンテナReaderWriter</param>
        /// <returns>生成したSIORowCreator</returns>
        public IRowCreator CreateSIORowCreator(IIOContainerReaderWriter containerReaderWriter, IDataSetConfigurationHolder dataSetConfig) {
            ArgumentChecker.CheckNull(containerReaderWriter, "containerReaderWriter");
            ArgumentChecker.CheckNull(dataSetConfig, "dataSetConfig");
            // Builds the same IORowCreator class as CreateIORowCreator with identical arguments,
            // so for the same inputs the two methods yield creators of the same class.
            return new IORowCreator(containerReaderWriter, urpHelper, dataSetConfig);
        }

        /// <summary>
        /// IOMRowCreatorを生成します。
        /// </summary>
        /// <param name="containerReaderWriter">コンテナReaderWriter</param>
        /// <returns>生成したIOMRowCreator</returns>
        public IRowCreator CreateIOMRowCreator(IIOMContainerReaderWriter containerReaderWriter, IDataSetConfigurationHolder dataSetConfig) {
            ArgumentChecker.CheckNull(containerReaderWriter, "containerReaderWriter");
            ArgumentChecker.CheckNull(dataSetConfig, "dataSetConfig");
            // Shares its container and configuration types with CreateSIOMRowCreator.
            return new IOMRowCreator(containerReaderWriter, urpHelper, dataSetConfig);
        }

        /// <summary>
        /// SIOMRowCreatorを生成します。
        /// </summary>
        /// <param name="containerReaderWriter">コンテナReaderWriter</param>
        /// <returns>生成したSIOMRowCreator</returns>
        public IRowCreator CreateSIOMRowCreator(IIOMContainerReaderWriter containerReaderWriter, IDataSetConfigurationHolder dataSetConfig) {
            ArgumentChecker.CheckNull(containerReaderWriter, "containerReaderWriter");
            ArgumentChecker.CheckNull(dataSetConfig, "dataSetConfig");
            // Constructs IOMRowCreator exactly as CreateIOMRowCreator does, so the result does not
            // depend on which of the two is called.
            return new IOMRowCreator(containerReaderWriter, urpHelper, dataSetConfig);
        }

        /// <summary>
        /// TuningParameterRowCreatorを生成します。
        /// </summary>
        /// <param name="containerReader">コンテナReader</param>
        /// <returns>生成したTuningParameterRowCreator</returns>
        public IRowCreator CreateTuningParameterRowCreator(ITuningParameterContainerReader containerReader, IDataSetConfigurationHolder dataSetConfig) {
            ArgumentChecker.CheckNull(containerReader, "containerReader");
            ArgumentChecker.CheckNull(dataSetConfig, "dataSetConfig");
            // Takes a container reader rather than a reader-writer, the only method here to do so.
            return new TuningParameterRowCreator(containerReader, urpHelper, dataSetConfig);
        }

        /// <summary>
        /// CommunicationDataRowCreatorを生成します。
        /// </summary>
        /// <param name="containerReaderWriter">コンテナReaderWriter</param>
        /// <returns>生成したCommunicationDataRowCreator</returns>
        public IRowCreator CreateCommunicationDataRowCreator(ICommunicationDataContainerReaderWriter_ containerReaderWriter, IDataSetConfigurationHolderForCIO dataSetConfig) {
            ArgumentChecker.CheckNull(containerReaderWriter, "containerReaderWriter");
            ArgumentChecker.CheckNull(dataSetConfig, "dataSetConfig");
            // Communication creators take the CIO-specific configuration holder and the
            // ICommunicationDataContainerReaderWriter_ container.
            return new CommunicationDataRowCreator(containerReaderWriter, urpHelper, dataSetConfig);
        }

        /// <summary>
        /// SafetyCommunicationDataRowCreatorを生成します。
        /// </summary>
        /// <param name="containerReaderWriter">コンテナReaderWriter</param>
        /// <returns>生成したSafetyCommunicationDataRowCreator</returns>
        public IRowCreator CreateSafetyCommunicationDataRowCreator(ICommunicationDataContainerReaderWriter_ containerReaderWriter, IDataSetConfigurationHolderForCIO dataSetConfig) {
            ArgumentChecker.CheckNull(containerReaderWriter, "containerReaderWriter");
            ArgumentChecker.CheckNull(dataSetConfig, "dataSetConfig");
            // Takes exactly the same argument types as CreateCommunicationDataRowCreator but
            // builds SafetyCommunicationDataRowCreator, so the choice of method alone selects the
            // safety variant.
            return new SafetyCommunicationDataRowCreator(containerReaderWriter, urpHelper, dataSetConfig);
        }
    }
}
