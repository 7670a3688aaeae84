using System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.AlarmAttribute;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.AlarmProfile;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.FCSSwitchMessage;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.GenericName;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IOM;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.SCIO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.SIOM;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TuningParameter;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
    /// <summary>
    /// This class is the implementation class of the engineered file handler factory.
    /// </summary>
    public class EngineeredFileHandlerFactory : IInternalEngineeredFileHandlerFactory, IEngineeredFileHandlerFactory
    {
        /// <summary>
        /// Logger object
        /// <para>This member doesn't support multithread.</para>
        /// </summary>
        private readonly Log.ILogger logger;

        /// <summary>
        /// This member is used to get the data set configuration holders for the created handlers.
        /// </summary>
        private readonly IDataSetConfigurationHolderGetter getter_;

        /// <summary>
        /// Initializes a new instance of the <see cref="EngineeredFileHandlerFactory"/> class.
        /// </summary>
        public EngineeredFileHandlerFactory() : this(DataSetConfigurationHolderCommonage.Getter)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EngineeredFileHandlerFactory"/> class with the specified <see cref="IDataSetConfigurationHolderGetter"/> instance.
        /// </summary>
        /// <param name="dataSetConfigurationHolderGetter"><see cref="IDataSetConfigurationHolderGetter"/> instance</param>
        /// <exception cref="ArgumentNullException">if <paramref name="dataSetConfigurationHolderGetter"/> is null.</exception>
        public EngineeredFileHandlerFactory(IDataSetConfigurationHolderGetter dataSetConfigurationHolderGetter)
        {
            // The null check runs before anything else, so a missing getter fails here instead of
            // on the first Create call.
            ArgumentChecker.CheckNull(dataSetConfigurationHolderGetter,nameof(dataSetConfigurationHolderGetter));
            // The logger is fetched per instance and is not used by any shown method; the field is
            // documented as not supporting multiple threads.
            logger = Log.LoggerManager.Instance.GetLoggerByObject(this);
            // Every handler created later pulls its configuration holder through this getter, so a
            // test can supply its own holders by passing a different getter.
            getter_ = dataSetConfigurationHolderGetter;
        }

        /// <summary>
        /// Creates the IO file handler.
        /// </summary>
        /// <returns>the IO file handler.</returns>
        /// <exception cref="EngServiceException">if unexpected exceptions are thrown.</exception>
        public IIOFileHandler CreateIOFileHandler()
        {
            // Both the handler and reader methods for IO go through the same builder, so they
            // always return the same concrete type.
            return CreateIOFileHandlerImpl();
        }

        /// <summary>
        /// Creates the SIO file handler.
        /// </summary>
        /// <returns>the SIO file handler.</returns>
        /// <exception cref="EngServiceException">if unexpected exceptions are thrown.</exception>
        public IIOFileHandler CreateSIOFileHandler()
        {
            return CreateSIOFileHandlerImpl();
        }

        /// <summary>
        /// Creates the IOM file handler.
        /// </summary>
        /// <returns>the IOM file handler.</returns>
        /// <exception cref="EngServiceException">if unexpected exceptions are thrown.</exception>
        public IIOMFileHandler CreateIOMFileHandler()
        {
            return CreateIOMFileHandlerImpl();
        }

        /// <summary>
        /// Creates the SIOM file handler.
        /// </summary>
        /// <returns>the SIOM file handler.</returns>
        /// <exception cref="EngServiceException">if unexpected exceptions are thrown.</exception>
        public IIOMFileHandler CreateSIOMFileHandler()
        {
            return CreateSIOMFileHandlerImpl();
        }

        /// <summary>
        /// Creates the communication data file handler.
        /// </summary>
        /// <returns>the communication data file handler.</returns>
        /// <exception cref="EngServiceException">if unexpected exceptions are thrown.</exception>
        public ICommunicationDataFileHandler CreateCommunicationDataFileHandler()
        {
            return CreateCommunicationDataFileHandlerImpl();
        }

        /// <summary>
        /// Creates the safety communication data file handler.
        /// </summary>
        /// <returns>the safety communication data file handler.</returns>
        /// <exception cref="EngServiceException">if unexpected exceptions are thrown.</exception>
        public ICommunicationDataFileHandler CreateSafetyCommunicationDataFileHandler()
        {
            return CreateSafetyCommunicationDataFileHandlerImpl();
        }

        /// <summary>
        /// Creates the IO file reader.
        /// </summary>
        /// <returns>the IO file reader.</returns>
        /// <exception cref="EngServiceException">if unexpected exceptions are thrown.</exception>
        public ISQLiteFileReader CreateIOFileReader()
        {
            // The reader is the full IO handler typed as a reader, not a separate read-only class.
            return CreateIOFileHandlerImpl();
        }

        /// <summary>
        /// Creates the SIO file reader.
        /// </summary>
        /// <returns>the SIO file reader.</returns>
        /// <exception cref="EngServiceException">if unexpected exceptions are thrown.</exception>
        public ISQLiteFileReader CreateSIOFileReader()
        {
            return CreateSIOFileHandlerImpl();
        }

        /// <summary>
        /// Creates the communication data file reader.
        /// </summary>
        /// <returns>the communication data file reader.</returns>
        /// <exception cref="EngServiceException">if unexpected exceptions are thrown.</exception>
        public ISQLiteFileReader CreateCommunicationDataFileReader()
        {
            return CreateCommunicationDataFileHandlerImpl();
        }

        /// <summary>
        /// Creates the safety communication data file reader.
        /// </summary>
        /// <returns>the safety communication data file reader.</returns>
        /// <exception cref="EngServiceException">if unexpected exceptions are thrown.</exception>
        public ISQLiteFileReader CreateSafetyCommunicationDataFileReader()
        {
            return CreateSafetyCommunicationDataFileHandlerImpl();
        }

        /// <summary>
        /// <para>Creates the tag parameter file handler.</para>
        /// <para>The returned instance doesn't support the write function currently.</para>
        /// </summary>
        /// <returns>the tag parameter file handler.</returns>
        /// <exception cref="EngServiceException">if unexpected exceptions are thrown.</exception>
        public ISQLiteFileReader CreateTagParameterFileHandler()
        {
            // Typed as a reader only, matching the note that writing is not supported.
            return CreateTagParameterFileHandlerImpl();
        }

        /// <summary>
        /// Creates the alarm attribute file handler.
        /// </summary>
        /// <returns>the alarm attribute file handler.</returns>
        /// <exception cref="EngServiceException">if unexpected exceptions are thrown.</exception>
        public IEngineeredFileHandler CreateAlarmAttributeFileHandler()
        {
            return CreateAlarmAttributeFileHandlerImpl();
        }

        /// <summary>
        /// Creates the alarm profile file handler.
        /// </summary>
        /// <returns>the alarm profile file handler.</returns>
        /// <exception cref="EngServiceException">if unexpected exceptions are thrown.</exception>
        public IEngineeredFileHandler CreateAlarmProfileFileHandler()
        {
            return CreateAlarmProfileFileHandlerImpl();
        }

        /// <summary>
        /// Creates the tuning parameter file handler.
        /// </summary>
        /// <returns>the tuning parameter file handler.</returns>
        public IEngineeredFileHandler CreateTuningParameterFileHandler()
        {
            return CreateTuningParameterFileHandlerImpl();
        }

        /// <summary>
        /// Creates the module rule file handler.
        /// </summary>
        /// <returns>the module rule file handler.</returns>
        public IEngineeredFileHandler CreateModuleRuleFileHandler()
        {
            return CreateModuleRuleFileHandlerImpl();
        }

        /// <summary>
        /// Creates the FCS Switch, Printout and AnnunciatorData file handler.
        /// <para>
        /// This file handler doesn't support the read and write functions.
        /// </para>
        /// </summary>
        /// <returns>the FCS Switch, Printout and AnnunciatorData file handler.</returns>
        /// <exception cref="EngServiceException">if unexpected exceptions are thrown.</exception>
        public IEngineeredFileHandlerForDataModel CreateFCSSwitchMessageFileHandler()
        {
            // A fresh set of accessors is built on every call, so no two returned handlers share
            // accessor state.
            return new FCSSwitchMessageFileHandler(
                new DataModel.Switch.SwitchAccessor(),
                new DataModel.Message.PrintoutMessageAccessor(),
                new DataModel.Message.AnnunciatorDataAccessor(),
                new DataModel.Message.OperatorGuideDataAccessor(),
                new DataModel.Message.SignalEventAccessor()
                );
        }

        /// <summary>
        /// Creates the module rule file handler used for updating database.
        /// </summary>
        /// <returns>the module rule file handler.</returns>
        /// <exception cref="EngServiceException">if unexpected exceptions are thrown.</exception>
        public IFileReaderForDataModel CreateModuleRuleIOUpdateStatesFileHandler()
        {
            // Each call returns a new handler wrapping its own accessor wrapper.
            return new ModuleRuleIOUpdateStatesFileHandler(new ModuleRuleIOUpdateStatesAccessorWrapper());
        }

        /// <summary>
        /// Creates the typ file accessor.
        /// </summary>
        /// <returns>the typ file accessor.</returns>
        public ITypFileAccessor CreateTypFileAccessor()
        {
            // A new accessor is returned on every call and needs no configuration holder.
            return new TypFileAccessor();
        }

        /// <summary>
        /// Creates the new <see cref="IOFileHandler"/> instance.
        /// </summary>
        /// <returns>the new <see cref="IOFileHandler"/> instance.</returns>
        /// <exception cref="EngServiceException">if unexpected exceptions are thrown.</exception>
        private IOFileHandler CreateIOFileHandlerImpl()
        {
            // get the DataSetConfigurationHolder.
            DataSetConfigurationHolderForPIO dsch
                = getter_.GetDataSetConfigurationHolderForPIO();

            // The same holder is handed to the reader-writer, the handler and the row creator, so
            // all three see one configuration; each call gets a new holder lookup and new objects.
            return new IOFileHandler(
                // Generate a new instance of ISQLiteReaderWriter from DSCH.
                new IOSQLiteReaderWriter(dsch),
                // specify DSCH
                dsch,
                // Generate a new instance of IRowCreator from DSCH.
                new IORowCreator(dsch)
                );
        }

        /// <summary>
        /// Creates the new <see cref="IOFileHandler"/> instance for SIO.
        /// </summary>
        /// <returns>the new <see cref="IOFileHandler"/> instance.</returns>
        /// <exception cref="EngServiceException">if unexpected exceptions are thrown.</exception>
        private IOFileHandler CreateSIOFileHandlerImpl()
        {
            // get the DataSetConfigurationHolder.
            DataSetConfigurationHolderForSIO dsch
                = getter_.GetDataSetConfigurationHolderForSIO();

            // SIO reuses the IO handler, reader-writer and row creator types; only the holder
            // fetched from the getter differs from the IO path.
            return new IOFileHandler(
                // Generate a new instance of ISQLiteReaderWriter from DSCH.
                new IOSQLiteReaderWriter(dsch),
                // specify DSCH
                dsch,
                // Generate a new instance of IRowCreator from DSCH.
                new IORowCreator(dsch)
                );
        }

        /// <summary>
        /// Shared by the communication data handler and reader methods, so both return the same
        /// concrete type built the same way.
        /// </summary>
        private CommunicationDataFileHandler CreateCommunicationDataFileHandlerImpl()
        {
            // get the DataSetConfigurationHolder.
            DataSetConfigurationHolderForCIO dsch
                = getter_.GetDataSetConfigurationHolderForCIO();

            // The reader-writer, handler and row creator all receive the same CIO holder.
            return new CommunicationDataFileHandler(
                // Generate a new instance of ISQLiteReaderWriter from DSCH.
                new CIOSQLiteReaderWriter(dsch),
                // specify DSCH
                dsch,
                // Generate a new instance of IRowCreator from DSCH.
                new CommunicationDataRowCreator(dsch)
                );
        }

        /// <summary>
        /// Shared by the safety communication data handler and reader methods.
        /// </summary>
        private CommunicationDataFileHandler CreateSafetyCommunicationDataFileHandlerImpl()
        {
            // get the DataSetConfigurationHolder.
            DataSetConfigurationHolderForSCIO dsch
                = getter_.GetDataSetConfigurationHolderForSCIO();

            // Unlike the non-safety path, this uses the SCIO reader-writer and the safety row
            // creator, while the handler type stays the same.
            return new CommunicationDataFileHandler(
                // Generate a new instance of ISQLiteReaderWriter from DSCH.
                new SCIOSQLiteReaderWriter(dsch),
                // specify DSCH
                dsch,
                // Generate a new instance of IRowCreator from DSCH.
                new SafetyCommunicationDataRowCreator(dsch)
                );
        }

        /// <summary>
        /// Creates the new <see cref="IOMFileHandler"/> instance.
        /// </summary>
        /// <returns>the new <see cref="IOMFileHandler"/> instance.</returns>
        /// <exception cref="EngServiceException">if unexpected exceptions are thrown.</exception>
        private IOMFileHandler CreateIOMFileHandlerImpl()
        {
            // get the DataSetConfigurationHolder.
            DataSetConfigurationHolderForIOM dsch
                = getter_.GetDataSetConfigurationHolderForIOM();

            // Text is read and written with Encoding.Default, which is the system ANSI code page
            // on .NET Framework, so the bytes produced depend on the machine's regional settings.
            return new IOMFileHandler(
                // Generate a new instance of ITextReaderWriter from DSCH.
                new Converter.IOMDefinition.FileHandler.TextReaderWriter(System.Text.Encoding.Default),
                // Create a new instance of IOMPropertyDicConverter from DSCH and specify.
                new IOMPropertyDicConverter(dsch),
                // Create a new instance of IOMPropertyFormatterBroker and specify.
                new IOMPropertyFormatterBroker(),
                // Create a new instance of IOMPropertyFormatterHolder and specify.
                new Converter.IOMDefinition.FileHandler.IOMPropertyFormatterHolder(),
                // Specify DSCH.
                dsch
                );
        }

        /// <summary>
        /// Creates the new <see cref="SIOMFileHandler"/> instance.
        /// </summary>
        /// <returns>the new <see cref="SIOMFileHandler"/> instance.</returns>
        /// <exception cref="EngServiceException">if unexpected exceptions are thrown.</exception>
        private SIOMFileHandler CreateSIOMFileHandlerImpl()
        {
            // get the DataSetConfigurationHolder.
            DataSetConfigurationHolderForSIOM dsch
                = getter_.GetDataSetConfigurationHolderForSIOM();

            // Unlike the IOM path, no encoding or formatter objects are passed here; the SIOM
            // handler gets only the converter, a file reader-writer and the holder.
            return new SIOMFileHandler(
                // Create a new instance of IOMPropertyDicConverter from DSCH and specify.
                new IOMPropertyDicConverter(dsch),
                // Generate a new instance of ITextReaderWriter from DSCH.
                new Converter.IOMDefinition.FileHandler.IOMFileReaderWriter(),
                // Specify DSCH.
                dsch
                );
        }

        /// <summary>
        /// Creates the new <see cref="TagParameterFileReader"/> instance.
        /// </summary>
        /// <returns>the new <see cref="TagParameterFileReader"/> instance.</returns>
        /// <exception cref="EngServiceException">if unexpected exceptions are thrown.</exception>
        private ISQLiteFileReader CreateTagParameterFileHandlerImpl()
        {
            // This reader takes no configuration holder, unlike the IO and communication data
            // readers.
            return new TagParameterFileReader();
        }

        /// <summary>
        /// Creates the new <see cref="AlarmAttributeFileReader"/> instance.
        /// </summary>
        /// <returns>the new <see cref="AlarmAttributeFileReader"/> instance.</returns>
        /// <exception cref="EngServiceException">if unexpected exceptions are thrown.</exception>
        private IEngineeredFileHandler CreateAlarmAttributeFileHandlerImpl()
        {
            // The holder is fetched on each call, so each reader gets whatever the getter returns
            // at that moment.
            return new AlarmAttributeFileReader(getter_.GetDataSetConfigurationHolderForAlarmAttribute());
        }

        /// <summary>
        /// Creates the new <see cref="AlarmProfileFileReader"/> instance.
        /// </summary>
        /// <returns>the new <see cref="AlarmProfileFileReader"/> instance.</returns>
        /// <exception cref="EngServiceException">if unexpected exceptions are thrown.</exception>
        private IEngineeredFileHandler CreateAlarmProfileFileHandlerImpl()
        {
            // The holder is fetched on each call, as for the alarm attribute reader.
            return new AlarmProfileFileReader(getter_.GetDataSetConfigurationHolderForAlarmProfile());
        }

        /// <summary>
        /// Creates the new <see cref="TuningParameterFileReader"/> instance.
        /// </summary>
        /// <returns>the new <see cref="TuningParameterFileReader"/> instance.</returns>
        /// <exception cref="EngServiceException">if unexpected exceptions are thrown.</exception>
        private IEngineeredFileHandler CreateTuningParameterFileHandlerImpl()
        {
            // Built without a configuration holder.
            return new TuningParameterFileReader();
        }

        /// <summary>
        /// Creates the new <see cref="ModuleRuleFileReader"/> instance.
        /// </summary>
        /// <returns>the new <see cref="ModuleRuleFileReader"/> instance.</returns>
        /// <exception cref="EngServiceException">if unexpected exceptions are thrown.</exception>
        private IEngineeredFileHandler CreateModuleRuleFileHandlerImpl()
        {
            // Built without a configuration holder.
            return new ModuleRuleFileReader();
        }
    }
}
