/*
 * Builds one engineered-data container per service kind, and every Create method follows the same
 * sequence. It makes a fresh dataset configuration holder, wraps it in a Container with the
 * service type and the URP helper, and wraps that Container in the typed container that is
 * returned. It then sets the Container's RowCreator from the typed container and the matching
 * holder supplied by the shared latest-holder getter. Product versions are read once in the
 * constructor, and only the communication-data method uses them, to choose a holder variant.
 */
using System;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.AlarmAttribute;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.GenericName;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IOM;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TuningParameter;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Welbetor.IA.daltaRix.ChronusENG.Services.Version;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
    /// <summary>
    /// The entry class of using MasterParameter container factory.
    /// </summary>
    public class EngineeredContainerFactory : IEngineeredContainerFactory
    {
        #region Fields...

        private readonly ILogger logger;
        private readonly IUrpHelper urpHelper;
        private readonly IRowCreatorFactory rowCreatorFactory;
        /// <summary>
        /// Source of the latest configuration holders; these go only to the row creators, never to
        /// the Container, which always receives a freshly constructed holder.
        /// </summary>
        private readonly IDataSetConfigurationHolderGetter latestDSCHGetter_;
        /// <summary>
        /// Filled once during construction from the install-folder reader and never changed
        /// afterwards, so later version changes are not seen by an existing factory.
        /// </summary>
        private readonly ProductVersions productVersions;

        #endregion

        #region Constructor, destructor...

        /// <summary>
        /// Initializes a new instance of the <see cref="EngineeredContainerFactory"/> class.
        /// </summary>
        /// <param name="urpHelper">The URP helper.</param>
        public EngineeredContainerFactory(IUrpHelper urpHelper) : this(urpHelper, new ProductVersions())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EngineeredContainerFactory"/> class.<br/>
        /// Note that the second argument is for unit test only.
        /// </summary>
        /// <param name="urpHelper">The URP helper.</param>
        /// <param name="patchVersions">The patch versions.</param>
        public EngineeredContainerFactory(IUrpHelper urpHelper, ProductVersions patchVersions)
        {
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);

            this.urpHelper = urpHelper;
            // Built with the same URP helper that every Container receives, so containers and
            // their row creators work through one helper.
            this.rowCreatorFactory = new RowCreatorFactory(urpHelper);
            // Taken once from the shared static getter; each Create method asks it for a holder
            // again at call time.
            this.latestDSCHGetter_ = DataSetConfigurationHolderCommonage.Getter;
            // The single-argument constructor passes an empty ProductVersions here, so the
            // install-folder reader gets no patch versions.
            this.productVersions = GetProductVersions(patchVersions);
        }

        #endregion

        #region Methods...

        /// <summary>
        /// Get tag parameter container.
        /// </summary>
        /// <returns>
        /// The tag parameter container
        /// </returns>
        public ITagParameterContainer CreateTagParameterContainerInstance()
        {
            var dataSetConfigurationHolder = new DataSetConfigurationHolderForTagParameter();
            var container = new Container(EngineeredServiceType.TagParameter, dataSetConfigurationHolder, this.urpHelper);
            var masterParameterContainer = new TagParameterContainer(container);
            // RowCreator is set after the wrapper exists because the row creator is built from the
            // wrapper; the holder from the getter is a separate object from the one created above.
            container.RowCreator = this.rowCreatorFactory.CreateTagParameterRowCreator(masterParameterContainer, this.latestDSCHGetter_.GetDataSetConfigurationHolderForTagParameter());
            return masterParameterContainer;
        }

        /// <summary>
        /// Create to generic name container.
        /// </summary>
        /// <returns>
        /// The generic name container.
        /// </returns>
        public IGenericNameContainer CreateGenericNameContainer()
        {
            // Generic names reuse the tag-parameter holder, service type and getter holder; only
            // the wrapper class and the row creator method differ from the tag-parameter
            // container.
            var dataSetConfigurationHolder = new DataSetConfigurationHolderForTagParameter();
            var container = new Container(EngineeredServiceType.TagParameter, dataSetConfigurationHolder, this.urpHelper);
            var genericNameContainer = new GenericNameContainer(container);
            container.RowCreator = this.rowCreatorFactory.CreateGenericNameRowCreator(genericNameContainer, this.latestDSCHGetter_.GetDataSetConfigurationHolderForTagParameter());
            return genericNameContainer;
        }

        /// <summary>
        /// Create the container instance for engineered data.
        /// </summary>
        /// <returns>The container of engineered data of PIO.</returns>
        public IIOContainer CreateIOContainer()
        {
            var dataSetConfigurationHolder = new DataSetConfigurationHolderForPIO();
            var container = new Container(EngineeredServiceType.IO, dataSetConfigurationHolder, this.urpHelper);
            // The PIO wrapper is the same IOContainer_ class that the SIO method uses, so only the
            // service type and holders tell the two apart.
            var iocontainer = new IOContainer_(container);
            container.RowCreator = this.rowCreatorFactory.CreateIORowCreator(iocontainer, this.latestDSCHGetter_.GetDataSetConfigurationHolderForPIO());
            return iocontainer;
        }

        /// <summary>
        /// Create the container instance for engineered data.
        /// </summary>
        /// <returns>The container of engineered data of SIO.</returns>
        public IIOContainer CreateSIOContainer()
        {
            var dataSetConfigurationHolder = new DataSetConfigurationHolderForSIO();
            var container = new Container(EngineeredServiceType.SafetyIO, dataSetConfigurationHolder, this.urpHelper);
            // Same wrapper class as the PIO container, but with the SafetyIO service type, the SIO
            // holders and the SIO row creator.
            var iocontainer = new IOContainer_(container);
            container.RowCreator = this.rowCreatorFactory.CreateSIORowCreator(iocontainer, this.latestDSCHGetter_.GetDataSetConfigurationHolderForSIO());
            return iocontainer;
        }

        /// <summary>
        /// Create the container instance for engineered data.
        /// </summary>
        /// <returns>The container of engineered data.</returns>
        public IIOMContainer CreateIOMContainer()
        {
            var dataSetConfigurationHolder = new DataSetConfigurationHolderForIOM();

            var container = new Container(EngineeredServiceType.IOM, dataSetConfigurationHolder, this.urpHelper);
            // IOM and SIOM share IOMContainer_; the service type and holder classes select the
            // variant.
            var iomcontainer = new IOMContainer_(container);
            container.RowCreator = this.rowCreatorFactory.CreateIOMRowCreator(iomcontainer, this.latestDSCHGetter_.GetDataSetConfigurationHolderForIOM());
            return iomcontainer;
        }

        /// <summary>
        /// Create the container instance for engineered data.
        /// </summary>
        /// <returns>The container of engineered data of SIOM.</returns>
        public IIOMContainer CreateSIOMContainer()
        {
            var dataSetConfigurationHolder = new DataSetConfigurationHolderForSIOM();

            var container = new Container(EngineeredServiceType.SafetyIOM, dataSetConfigurationHolder, this.urpHelper);
            // Safety counterpart of the IOM container, built the same way with the SafetyIOM
            // service type and SIOM holders.
            var iocontainer = new IOMContainer_(container);
            container.RowCreator = this.rowCreatorFactory.CreateSIOMRowCreator(iocontainer, this.latestDSCHGetter_.GetDataSetConfigurationHolderForSIOM());
            return iocontainer;
        }

        /// <summary>
        /// Create the alarm attribute container instance.
        /// </summary>
        /// <returns>
        /// The container of engineered data.
        /// </returns>
        public IAlarmAttributeContainer CreateAlarmAttributeContainer()
        {
            var dataSetConfigurationHolder = new DataSetConfigurationHolderForAlarmAttribute();
            var container = new Container(EngineeredServiceType.AlarmAttribute, dataSetConfigurationHolder, this.urpHelper);
            var alarmContainer = new AlarmAttributeContainer_(container);
            // Follows the common sequence with the alarm-attribute holder from the getter.
            container.RowCreator = this.rowCreatorFactory.CreateAlarmAttributeRowCreator(alarmContainer, this.latestDSCHGetter_.GetDataSetConfigurationHolderForAlarmAttribute());
            return alarmContainer;
        }

        /// <summary>
        /// Creates the data instance.
        /// </summary>
        /// <returns></returns>
        public ICommunicationDataContainer CreateCommunicationDataContainerInstance()
        {
            // Declared as the interface type so that the version check below can replace the
            // default holder with the variant.
            IDataSetConfigurationHolderForCIO dataSetConfigurationHolder = new DataSetConfigurationHolderForCIO();
            ProductVersion vpVersion;
            // If no VP version was registered at construction, because its read returned null,
            // TryGet fails and the default holder stays.
            if (this.productVersions.TryGet(ProductCategory.VP, out vpVersion))
            {
                var r1060Version = ProductVersions.R1060ProductVersions.Get(ProductCategory.VP);
                // Only major and minor are compared; a VP version that equals the reference in
                // both but differs in any other field still selects the variant.
                if (vpVersion.MajorVersion == r1060Version.MajorVersion && vpVersion.MinorVersion == r1060Version.MinorVersion)
                {
                    dataSetConfigurationHolder = new DataSetConfigurationHolderForCIO_10600();
                }
            }

            var container = new Container(EngineeredServiceType.CommunicationData, dataSetConfigurationHolder, this.urpHelper);
            // Unlike the other wrappers, this one also receives the holder directly, so the chosen
            // variant reaches both the Container and the wrapper.
            var commContainer = new CommunicationDataContainer(container, dataSetConfigurationHolder);
            // The row creator always gets the getter's CIO holder, whichever variant was chosen
            // above.
            container.RowCreator = this.rowCreatorFactory.CreateCommunicationDataRowCreator(commContainer, this.latestDSCHGetter_.GetDataSetConfigurationHolderForCIO());
            return commContainer;
        }

        /// <summary>
        /// Creates the Safety data instance.
        /// </summary>
        /// <returns></returns>
        public ICommunicationDataContainer CreateSafetyCommunicationDataContainerInstance()
        {
            var dataSetConfigurationHolder = new DataSetConfigurationHolderForSCIO();
            var container = new Container(EngineeredServiceType.SafetyCommunicationData, dataSetConfigurationHolder, this.urpHelper);
            // Reuses CommunicationDataContainer with the SCIO holder; no version check is made on
            // this path.
            var commContainer = new CommunicationDataContainer(container, dataSetConfigurationHolder);
            container.RowCreator = this.rowCreatorFactory.CreateSafetyCommunicationDataRowCreator(commContainer, this.latestDSCHGetter_.GetDataSetConfigurationHolderForSCIO());
            return commContainer;
        }

        /// <summary>
        /// Get TuningParameter Container.
        /// </summary>
        /// <returns>
        /// The TuningParameter container.
        /// </returns>
        public ITuningParameterContainer CreateTuningParameterContainerInstance()
        {
            var dataSetConfigurationHolder = new DataSetConfigurationHolderForTuningParameter();
            var container = new Container(EngineeredServiceType.TuningParameter, dataSetConfigurationHolder, this.urpHelper);
            var tuningParameterContainer = new TuningParameterContainer(container);
            // Follows the common sequence with the tuning-parameter holder from the getter.
            container.RowCreator = this.rowCreatorFactory.CreateTuningParameterRowCreator(tuningParameterContainer, this.latestDSCHGetter_.GetDataSetConfigurationHolderForTuningParameter());
            return tuningParameterContainer;
        }

        /// <summary>
        /// Gets the product versions.
        /// </summary>
        /// <param name="patchVersions">The patch versions.</param>
        /// <returns>
        /// The product versions.
        /// </returns>
        private static ProductVersions GetProductVersions(ProductVersions patchVersions)
        {
            var productVersions_ = new ProductVersions();
            // The accessor is built around the patch versions given, which may be an empty
            // instance from the single-argument constructor.
            var versionsAccessor = new ProductVersionInstallFolderAccessor(patchVersions);
            // Iterates every value of the enum, so a new category is read automatically without
            // changes here.
            foreach (ProductCategory category in Enum.GetValues(typeof(ProductCategory)))
            {
                // None is not a product category, so it is never read or registered.
                if (category == ProductCategory.None)
                {
                    continue;
                }

                // Each category is read separately through the accessor built above.
                var version = versionsAccessor.ReadProductVersion(category);
                if (version != null)
                {
                    // Only categories with a non-null version are registered; the rest stay
                    // absent, and TryGet later returns false for them.
                    productVersions_.Register(category, version);
                }
            }

            // Returns the newly built collection, not the patchVersions argument.
            return productVersions_;
        }
        #endregion
    }
}
