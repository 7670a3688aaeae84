using System;
using System.Collections.Generic;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.IO;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    /// <summary>
    /// Class for generating System Browse Contents from System Browse Content Cache.
    /// </summary>
    internal class SystemBrowseContentCreator : ISystemBrowseContentCreator
    {
        private readonly ILogger logger;

        private IUrpHelper urpHelper_ = null;

        private ISystemStructureUrpHelper systemUrpHelper = null;

        /// <summary>
        /// Constructor of class <c>SystemBrowseContentCreator</c>.
        /// </summary>
        /// <param name="urpHelper">Instance that makes static Urp from information on design project.</param>
        public SystemBrowseContentCreator(IUrpHelper urpHelper)
        {
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.systemUrpHelper = urpHelper.SystemStructure;

            this.urpHelper_ = urpHelper;
        }

        /// <summary>
        /// Generates CI List elements from CI List Cache.
        /// </summary>
        /// <param name="caches">CI List Caches.</param>
        /// <returns>CI List elements.</returns>
        public IEnumerable<ICIListInfo> CreateCILists(IEnumerable<ICIListInfoCache> caches)
        {
            List<ICIListInfo> ret = new List<ICIListInfo>();

            foreach (ICIListInfoCache cache in caches)
            {
                ICIListUrpHelper ciListUrpHelper;

                // System and Field lists each take their locators from their own helper. Any other
                // list type throws, so one unknown entry aborts the whole call, and the lists
                // already built are dropped with it.
                if (cache.Type == CIListType.System)
                {
                    ciListUrpHelper = this.systemUrpHelper.SystemCIList;
                }
                else if (cache.Type == CIListType.Field)
                {
                    ciListUrpHelper = this.systemUrpHelper.FieldCIList;
                }
                else
                {
                    // Defensive programming
                    throw new ArgumentException(string.Format(global::System.Globalization.CultureInfo.CurrentCulture, "Unknown CIListType is specified. : {0}", cache.Id.ToString()));
                }

                ret.Add(new CIListInfo(cache.Id, cache.Name, cache.Type, ciListUrpHelper.CreateCIListUrpSet(cache.Id)));
            }

            return ret;
        }

        /// <summary>
        /// Generates IO List elements from IO List Cache.
        /// </summary>
        /// <param name="caches">IO List Cache.</param>
        /// <returns>IO List elements.</returns>
        public IEnumerable<IIOListInfo> CreateIOLists(IEnumerable<IIOListInfoCache> caches)
        {
            // Select is lazy. Locators are only built when the result is enumerated, and again on
            // each enumeration, so the caller sees helper state as it is at that moment.
            // CreateCILists, by contrast, builds its list at once.
            return caches.Select<IIOListInfoCache, IIOListInfo>(this.CreateIOList);
        }

        /// <summary>
        /// Creates info of IO List.
        /// </summary>
        /// <param name="cache">IO List cache for creating info.</param>
        /// <returns>Info of IO List.</returns>
        private IIOListInfo CreateIOList(IIOListInfoCache cache)
        {
            IIOListUrpSet urpset = this.systemUrpHelper.IOList.CreateIOListUrpSet(cache.Id);
            return new IOListInfo(cache.Id, cache.Name, urpset);
        }

        /// <summary>
        /// Generates Comm. list Data List of FCS from FCS Comm. list Data List Cache.
        /// </summary>
        /// <param name="caches">Comm. list Data List Cache of FCS.</param>
        /// <returns>Comm. list Data List of FCS.</returns>
        public IEnumerable<ICommDataListInfo> CreateCommDataLists(IEnumerable<ICommDataListInfoCache> caches)
        {
            // Lazy like CreateIOLists. Each enumeration asks the helper again for every list's
            // locator set.
            return caches.Select<ICommDataListInfoCache, ICommDataListInfo>(this.Create);
        }

        /// <summary>
        /// Creates info of Comm. Data List.
        /// </summary>
        /// <param name="cache">Comm. Data List cache.</param>
        /// <returns>Info of Comm. Data List.</returns>
        private ICommDataListInfo Create(ICommDataListInfoCache cache)
        {
            ICommDataListUrpSet urpset = this.systemUrpHelper.CommDataList.CreateCommDataListUrpSet(cache.Id);
            return new CommDataListInfo(cache.Id, cache.Name, urpset);
        }

        /// <summary>
        /// Generates Safety I/O List elements from Safety I/O List Cache.
        /// </summary>
        /// <param name="caches">Safety I/O List Caches.</param>
        /// <returns>Safety I/O List elements.</returns>
        public IEnumerable<ISafetyIOListInfo> CreateSafetyIOLists(IEnumerable<ISafetyIOListInfoCache> caches)
        {
            // Lazy like CreateIOLists. Nothing is built until the caller enumerates.
            return caches.Select<ISafetyIOListInfoCache, ISafetyIOListInfo>(this.CreateSafetyIOList);
        }

        /// <summary>
        /// Creates info of Safety IO List.
        /// </summary>
        /// <param name="cache">Safety IO List cache for creating info.</param>
        /// <returns>Info of Safety IO List.</returns>
        private ISafetyIOListInfo CreateSafetyIOList(ISafetyIOListInfoCache cache)
        {
            ISafetyIOListUrpSet urpset = this.systemUrpHelper.SafetyIOList.CreateSafetyIOListUrpSet(cache.Id);
            return new SafetyIOListInfo(cache.Id, cache.Name, urpset);
        }

        /// <summary>
        /// Generates Safety CommData List elements from Safety CommData List Cache.
        /// </summary>
        /// <param name="caches">Safety Comm. list Data List Caches.</param>
        /// <returns>Safety Comm. list Data List elements.</returns>
        public IEnumerable<ISafetyCommDataListInfo> CreateSafetyCommDataLists(IEnumerable<ISafetyCommDataListInfoCache> caches)
        {
            // Lazy. The lambda captures this, so the result depends on systemUrpHelper each time
            // it is enumerated.
            return caches.Select<ISafetyCommDataListInfoCache, ISafetyCommDataListInfo>(cache =>
            {
                return new SafetyCommDataListInfo(cache.Id, cache.Name, this.systemUrpHelper.SafetyCommDataList.CreateSafetyCommDataListUrpSet(cache.Id));
            });
        }

        /// <summary>
        /// Generates I/O parameter profile element of safety module from I/O parameter profile cache of safety module.
        /// </summary>
        /// <param name="package">I/O parameter profile package of safety module.</param>
        /// <returns>I/O parameter profile element of safety module.</returns>
        public ISafetyIOParameterProfileInfo CreateSafetyIOParameterProfile(ISafetyIOParameterProfilePackage package)
        {
            // Only the package is checked. A null Cache or Rpr inside it still fails with a
            // NullReferenceException on the next line.
            ArgumentChecker.CheckNull(package, "package");

            // The cache holds a path relative to the project, so CreateUrp is used here rather
            // than CreateUrpFromAbsolutePath.
            return new SafetyIOParameterProfileInfo(package.Cache.Name, this.urpHelper_.CreateUrp(package.Cache.Rpr.RelativePath));
        }

        /// <summary>
        /// Generates System Project elements from System Project Caches.
        /// </summary>
        /// <param name="caches">System Project Caches.</param>
        /// <returns>System Project elements.</returns>
        public IEnumerable<ISystemProjectInfo> CreateSystemProjects(IEnumerable<ISystemProjectInfoCache> caches)
        {
            // Lazy. The locator is built from the VP system folder plus the project Id each time
            // the result is enumerated.
            return caches.Select<ISystemProjectInfoCache, ISystemProjectInfo>(this.CreateSystemProject);
        }

        /// <summary>
        /// Generates System Project element from System Project Cache.
        /// </summary>
        /// <param name="cache">System Project Cache.</param>
        /// <returns>System Project element.</returns>
        private ISystemProjectInfo CreateSystemProject(ISystemProjectInfoCache cache)
        {
            return new SystemProjectInfo(
                cache.Id
                , cache.Name
                , cache.Comment
                , cache.Version
                , cache.Attribute
                , cache.LocationOfSystemProject
                , cache.ExpandFIOForFFCSC
                , this.urpHelper_.CreateUrpFromAbsolutePath(PathExtension.Combine(FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH, cache.Id.ToString()))
            );
        }

        /// <summary>
        /// Generates VP_Project_Common element from VP_Project_Common Cache.
        /// </summary>
        /// <param name="sysPjtId">System Project ID of VP Project.</param>
        /// <param name="cache">VP_Project_Common Cache.</param>
        /// <returns>VP_Project_Common element.</returns>
        public IVPProjectCommonInfo CreateVPProjectCommon(SystemProjectId sysPjtId, IVPProjectCommonInfoCache cache)
        {
            // A null cache gives a null element instead of an exception, so callers must expect
            // null.
            if (null == cache)
            {
                return null;
            }

            // The path is the VP folder, then the project Id, then the project folder, then the
            // common folder. The cache name is not part of the path.
            return new VPProjectCommonInfo(
                cache.Name
                , this.urpHelper_.CreateUrpFromAbsolutePath(PathExtension.Combine(FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH, sysPjtId.ToString(), FolderStructureDefinition.SYSTEM_VP_PROJECT_FOLDER_NAME, FolderStructureDefinition.SYSTEM_VP_PROJECT_COMMON_FOLDER_NAME))
            );
        }

        /// <summary>
        /// Generates VP_Project_Batch element from VP_Project_Batch Cache.
        /// </summary>
        /// <param name="sysPjtID">System Project ID of VP Project.</param>
        /// <param name="cache">VP_Project_Batch Cache.</param>
        /// <returns>VP_Project_Batch element.</returns>
        public IVPProjectBatchInfo CreateVPProjectBatch(SystemProjectId sysPjtID, IVPProjectBatchInfoCache cache)
        {
            // A null cache gives a null element, as in CreateVPProjectCommon.
            if (null == cache)
            {
                return null;
            }

            // Same layout as the common entry, but ending in the batch folder.
            return new VPProjectBatchInfo(
                cache.Name
                , this.urpHelper_.CreateUrpFromAbsolutePath(PathExtension.Combine(FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH, sysPjtID.ToString(), FolderStructureDefinition.SYSTEM_VP_PROJECT_FOLDER_NAME, FolderStructureDefinition.SYSTEM_VP_PROJECT_BATCH_FOLDER_NAME))
            );
        }

        /// <summary>
        /// Generates Station elements from Station Caches.
        /// </summary>
        /// <param name="sysPjtID">System Project ID of VP Project.</param>
        /// <param name="caches">Station Caches.</param>
        /// <param name="stnCategory">VPProjectStationCategory.</param>
        /// <returns>Station elements.</returns>
        public IEnumerable<IStationInfo> CreateStations(SystemProjectId sysPjtID, IEnumerable<IStationInfoCache> caches, VPProjectStationCategory stnCategory)
        {
            // The result is built at once, so later changes to the caches do not affect it.
            IList<IStationInfo> ret = new List<IStationInfo>();

            foreach (IStationInfoCache cache in caches)
            {
                ret.Add(this.CreateStation(sysPjtID, cache, stnCategory));
            }

            return ret;
        }

        /// <summary>
        /// Generates Station element from Station Cache.
        /// </summary>
        /// <param name="sysPjtID">System Project ID of VP Project.</param>
        /// <param name="cache">Station Cache.</param>
        /// <param name="stnCategory">VPProjectStationCategory.</param>
        /// <returns>Station element.</returns>
        public IStationInfo CreateStation(SystemProjectId sysPjtID, IStationInfoCache cache, VPProjectStationCategory stnCategory)
        {
            // StationInfo takes three locators. For SCS stations the first two both point at the
            // source folder. For every other category the first points at the project folder. The
            // third always points at the project folder.
            if (stnCategory == VPProjectStationCategory.SCS)
            {
                return new StationInfo(
                    cache
                    , this.urpHelper_.CreateUrpFromAbsolutePath(PathExtension.Combine(FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH, sysPjtID.ToString(), FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME, cache.Name.Name))
                    , this.urpHelper_.CreateUrpFromAbsolutePath(PathExtension.Combine(FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH, sysPjtID.ToString(), FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME, cache.Name.Name))
                    , this.urpHelper_.CreateUrpFromAbsolutePath(PathExtension.Combine(FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH, sysPjtID.ToString(), FolderStructureDefinition.SYSTEM_VP_PROJECT_FOLDER_NAME, cache.Name.Name))
                );
            }
            else
            {
                return new StationInfo(
                    cache
                    , this.urpHelper_.CreateUrpFromAbsolutePath(PathExtension.Combine(FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH, sysPjtID.ToString(), FolderStructureDefinition.SYSTEM_VP_PROJECT_FOLDER_NAME, cache.Name.Name))
                    , this.urpHelper_.CreateUrpFromAbsolutePath(PathExtension.Combine(FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH, sysPjtID.ToString(), FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME, cache.Name.Name))
                    , this.urpHelper_.CreateUrpFromAbsolutePath(PathExtension.Combine(FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH, sysPjtID.ToString(), FolderStructureDefinition.SYSTEM_VP_PROJECT_FOLDER_NAME, cache.Name.Name))
                );
            }
        }

        /// <summary>
        /// Generates Binding element of system from Binding Cache of system.
        /// </summary>
        /// <param name="sysPjtID">System Project ID of VP Project.</param>
        /// <param name="stationName">Station Name.</param>
        /// <param name="cache">Binding Cache of system.</param>
        /// <returns>Binding element of FCS system.</returns>
        public IFCSBindingInfo CreateFCSSystemBinding(SystemProjectId sysPjtID, StationName stationName, IFCSSystemBindingInfoCache cache)
        {
            // A null cache gives a null element.
            if (null == cache)
            {
                return null;
            }

            // The binding file is the binding name plus ".xml", inside the binding folder of the
            // station's source folder. For example, a binding named "B1" maps to .../B1.xml. The
            // format uses CurrentCulture, but with a plain string argument the result does not
            // depend on the culture.
            FCSBindingInfo ret = new FCSBindingInfo(
                cache.Name
                , BindingType.System
                , this.urpHelper_.CreateUrpFromAbsolutePath(PathExtension.Combine(FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH, sysPjtID.ToString(), FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME, stationName.Name, FolderStructureDefinition.BINDING_FOLDER_NAME, string.Format(global::System.Globalization.CultureInfo.CurrentCulture, "{0}.xml", cache.Name)))
            );

            return ret;
        }

        /// <summary>
        /// Generates DrawingSheetProperty element of station from DrawingSheetProperty Cache of station.
        /// </summary>
        /// <param name="sysPjtID">System Project ID of VP Project.</param>
        /// <param name="stationName">Station Name.</param>
        /// <param name="cache">DrawingSheetProperty Cache of station.</param>
        /// <returns>DrawingSheetProperty element of FCS station.</returns>
        public IFCSBindingInfo CreateFCSDrawingSheetProperty(SystemProjectId sysPjtID, StationName stationName, IFCSDrawingSheetPropertyInfoCache cache)
        {
            // A null cache gives a null element.
            if (null == cache)
            {
                return null;
            }

            // This uses the same binding folder and the same "{name}.xml" rule as system bindings,
            // so a drawing sheet property and a system binding with the same name resolve to the
            // same file. The type tag is the only thing that tells them apart.
            return new FCSBindingInfo(
                cache.Name
                , BindingType.DrawingSheetProperty
                , this.urpHelper_.CreateUrpFromAbsolutePath(PathExtension.Combine(FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH, sysPjtID.ToString(), FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME, stationName.Name, FolderStructureDefinition.BINDING_FOLDER_NAME, string.Format(global::System.Globalization.CultureInfo.CurrentCulture, "{0}.xml", cache.Name)))
            );
        }

        /// <summary>
        /// Generates FCS I/O Module Category elements from FCS I/O Module Category Caches.
        /// </summary>
        /// <param name="sysPjtID">System Project ID of VP Project.</param>
        /// <param name="stationName">Station Name.</param>
        /// <param name="caches">FCS I/O Module Category Caches.</param>
        /// <returns>FCS I/O Module Category elements.</returns>
        public IEnumerable<IFCSIOModuleCategory> CreateFCSIOModuleCategories(SystemProjectId sysPjtID, StationName stationName, IEnumerable<IFCSIOModuleCategoryCache> caches)
        {
            IList<IFCSIOModuleCategory> ret = new List<IFCSIOModuleCategory>();

            foreach (IFCSIOModuleCategoryCache cache in caches)
            {
                // The category is added before its children are registered. The list holds the
                // same object, so registering afterwards still fills the entry that is returned.
                FCSIOModuleCategory fg = this.CreateFCSIOModuleCategory(sysPjtID, stationName, cache);

                ret.Add(fg);

                // The ref is not required. FCSIOModuleCategory is passed along and changed only
                // through Register, and the variable is never reassigned.
                RegisterFCSIOModuleCategoryChildren(sysPjtID, stationName, cache, ref fg);
            }

            return ret;
        }

        /// <summary>
        /// Register children element to the FCS I/O Module category.
        /// </summary>
        /// <param name="sysPjtID">System Project ID of VP Project.</param>
        /// <param name="stationName">Station Name.</param>
        /// <param name="cache">FCS I/O Module Category caches.</param>
        /// <param name="category">FCS I/O Module Category.</param>
        private void RegisterFCSIOModuleCategoryChildren(SystemProjectId sysPjtID, StationName stationName, IFCSIOModuleCategoryCache cache, ref FCSIOModuleCategory category)
        {
            // Each node is registered on the category before its modules are added. Modules are
            // added to the node object afterwards, so they still appear under the category.
            foreach (IFCSIOModuleNodeCache ionCache in cache.GetIOModuleNodes())
            {
                FCSIOModuleNode node = this.CreateFCSIOModuleNode(sysPjtID, stationName, cache, ionCache);

                category.Register(node);

                foreach (IFCSIOModuleInfoCache iomCache in ionCache.GetChildren())
                {
                    // Modules are sorted by configuration type. Normal ones go to IOModuleInfos.
                    // Profinet ones go to IOModuleInfoForProfinet, wrapped with an extra Profinet
                    // locator set. Any other type falls back to IOModuleInfos, the same as Normal.
                    if (iomCache.ConfigurationType.EqualName(FCSIOModuleConfigurationType.Normal))
                    {
                        node.IOModuleInfos.Add(this.CreateFCSIOModule(
                            sysPjtID
                            , stationName
                            , cache
                            , ionCache
                            , iomCache
                            ));
                    }
                    else if (iomCache.ConfigurationType.EqualName(FCSIOModuleConfigurationType.Profinet))
                    {
                        // A Profinet module gets both the usual module locators and a Profinet
                        // set. The set is built from a copy of the attachment paths, in a List for
                        // VP. The RS version of this code uses a HashSet instead.
                        node.IOModuleInfoForProfinet.Add(new FCSIOModuleInfoForProfinet(
                            this.CreateFCSIOModule(
                                sysPjtID
                                , stationName
                                , cache
                                , ionCache
                                , iomCache
                                ),
                            this.systemUrpHelper.CreateProfinetUrpSet(
                                sysPjtID
                                , stationName
                                , cache.Name
                                , ionCache.Name
                                , iomCache.Name
                                , new List<Rpr>(iomCache.AttachmentFilePaths)
                                , SystemProjectType.VP)));
                    }
                    else
                    {
                        // Unknown configuration types are handled like Normal, so they show up
                        // instead of being dropped.
                        node.IOModuleInfos.Add(
                            this.CreateFCSIOModule(
                                sysPjtID
                                , stationName
                                , cache
                                , ionCache
                                , iomCache
                                ));
                    }
                }

                // Field device modules are read from a dictionary's Values, whose order is not
                // defined. Their order in the tree may therefore differ from the order in the
                // cache.
                foreach (IFCSIOModuleForFieldDeviceInfoCache iomffdCache in ionCache.IOModuleForFieldDeviceInfos.Values)
                {
                    node.IOModuleForFieldDeviceInfos.Add(
                        this.CreateFCSIOModuleForFieldDevice(
                            sysPjtID
                            , stationName
                            , cache
                            , ionCache
                            , iomffdCache
                            ));
                }
            }
        }

        /// <summary>
        /// Generates FCS IO Module Category element from FCS IO Module Category Cache.
        /// </summary>
        /// <param name="sysPjtID">System Project ID of VP Project.</param>
        /// <param name="stationName">Station Name.</param>
        /// <param name="cache">FCS IO Module Category Cache.</param>
        /// <returns>FCS IO Module Category element.</returns>
        private FCSIOModuleCategory CreateFCSIOModuleCategory(SystemProjectId sysPjtID, StationName stationName, IFCSIOModuleCategoryCache cache)
        {
            return new FCSIOModuleCategory(
                cache.Name
                , this.urpHelper_.CreateUrpFromAbsolutePath(PathExtension.Combine(FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH, sysPjtID.ToString(), FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME, stationName.Name, cache.Name))
            );
        }

        /// <summary>
        /// Generates FCS I/O Module node element from FCS I/O Module node cache.
        /// </summary>
        /// <param name="sysPjtId">System Project ID of VP Project.</param>
        /// <param name="stnName">Station Name.</param>
        /// <param name="categoryCache">FCS I/O Module Category Cache.</param>
        /// <param name="nodeCache">FCS I/O Module node cache.</param>
        /// <returns>FCS I/O Module node element.</returns>
        private FCSIOModuleNode CreateFCSIOModuleNode(SystemProjectId sysPjtId, StationName stnName, IFCSIOModuleCategoryCache categoryCache, IFCSIOModuleNodeCache nodeCache)
        {
            // HasNodePropertyFile is passed to the helper, so the node's locator set can reflect
            // whether a property file exists.
            IFCSIOMNodeUrpSet node = this.systemUrpHelper.CreateFCSIOMNodeUrpSet(sysPjtId, stnName, categoryCache.Name, nodeCache.Name, nodeCache.HasNodePropertyFile);
            return new FCSIOModuleNode(nodeCache.Name, nodeCache.GenerationStatus, node);
        }

        /// <summary>
        /// Generates FCS I/O Module element.
        /// </summary>
        /// <param name="sysPjtId">System Project ID of VP Project.</param>
        /// <param name="stnName">Station Name.</param>
        /// <param name="category">FCS I/O Module Category Cache.</param>
        /// <param name="node">FCS I/O Module node cache.</param>
        /// <param name="info">FCS I/O Module Cache.</param>
        /// <returns>FCS I/O Module element.</returns>
        private FCSIOModuleInfo CreateFCSIOModule(SystemProjectId sysPjtId, StationName stnName, IFCSIOModuleCategoryCache category, IFCSIOModuleNodeCache node, IFCSIOModuleInfoCache info)
        {
            IFCSIOModuleUrpSet iomf = this.systemUrpHelper.CreateFCSIOModuleUrpSet(sysPjtId, stnName, category.Name, node.Name, info.Name, info.IOModuleDefFile);

            // This turns each relative path key into a locator. If two paths give the same
            // locator, Dictionary.Add throws ArgumentException and the whole module fails.
            Dictionary<Urp, string> generationStatus = new Dictionary<Urp, string>();

            foreach (KeyValuePair<Rpr, string> rpr in info.GenerationStatuses)
            {
                generationStatus.Add(this.urpHelper_.CreateUrp(rpr.Key.RelativePath), rpr.Value);
            }

            FCSIOModuleInfo ret = new FCSIOModuleInfo(info.Name, generationStatus, iomf);

            return ret;
        }

        /// <summary>
        /// Generates FCS I/O Module for Fields Device element.
        /// </summary>
        /// <param name="sysPjtId">System Project ID of VP Project.</param>
        /// <param name="stnName">Station Name.</param>
        /// <param name="category">FCS I/O Module Category Cache.</param>
        /// <param name="node">FCS I/O Module node cache.</param>
        /// <param name="info">FCS I/O Module For Field Device Cache.</param>
        /// <returns>FCS I/O Module For Field Device element.</returns>
        private FCSIOModuleForFieldDeviceInfo CreateFCSIOModuleForFieldDevice(SystemProjectId sysPjtId, StationName stnName, IFCSIOModuleCategoryCache category, IFCSIOModuleNodeCache node, IFCSIOModuleForFieldDeviceInfoCache info)
        {
            IFCSIOModuleForFieldDeviceUrpSet iomfd = this.systemUrpHelper.CreateFCSIOModuleForFieldDeviceUrpSet(sysPjtId, stnName, category.Name, node.Name, info);

            // Keyed the same way as in CreateFCSIOModule. A duplicate locator throws
            // ArgumentException.
            Dictionary<Urp, string> generationStatus = new Dictionary<Urp, string>();

            foreach (KeyValuePair<Rpr, string> rpr in info.GenerationStatuses)
            {
                generationStatus.Add(this.urpHelper_.CreateUrp(rpr.Key.RelativePath), rpr.Value);
            }

            FCSIOModuleForFieldDeviceInfo ret = new FCSIOModuleForFieldDeviceInfo(info.Name, generationStatus, iomfd);

            return ret;
        }

        /// <summary>
        /// Generates FCS Switch elements from FCS Switch Caches.
        /// </summary>
        /// <param name="sysPjtID">System Project ID of VP Project.</param>
        /// <param name="stationName">Station Name.</param>
        /// <param name="caches">FCS Switch Caches.</param>
        /// <returns>FCS Switch elements.</returns>
        public IEnumerable<IFCSSwitchInfo> CreateFCSSwitches(SystemProjectId sysPjtID, StationName stationName, IEnumerable<IFCSSwitchInfoCache> caches)
        {
            // The result is built at once.
            IList<IFCSSwitchInfo> ret = new List<IFCSSwitchInfo>();

            foreach (IFCSSwitchInfoCache cache in caches)
            {
                ret.Add(this.CreateFCSSwitch(sysPjtID, stationName, cache));
            }

            return ret;
        }

        /// <summary>
        /// Generates FCS Switch element from FCS Switch Cache.
        /// </summary>
        /// <param name="sysPjtID">System Project ID of VP Project.</param>
        /// <param name="stationName">Station Name.</param>
        /// <param name="cache">FCS Switch Cache.</param>
        /// <returns>FCS Switch element.</returns>
        private IFCSSwitchInfo CreateFCSSwitch(SystemProjectId sysPjtID, StationName stationName, IFCSSwitchInfoCache cache)
        {
            return new FCSSwitchInfo(
                cache.Name
                , cache.Type
                , cache.GenerationStatus
                , this.urpHelper_.CreateUrpFromAbsolutePath(PathExtension.Combine(FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH, sysPjtID.ToString(), FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME, stationName.Name, FolderStructureDefinition.SWITCH_FOLDER_NAME, string.Format(global::System.Globalization.CultureInfo.CurrentCulture, "{0}.gz", cache.Name)))
            );
        }

        /// <summary>
        /// Generates FCS Message elements from FCS Message Caches.
        /// </summary>
        /// <param name="sysPjtID">System Project ID of VP Project.</param>
        /// <param name="stationName">Station Name.</param>
        /// <param name="caches">FCS Message Caches.</param>
        /// <returns>FCS Message elements.</returns>
        public IEnumerable<IFCSMessageInfo> CreateFCSMessages(SystemProjectId sysPjtID, StationName stationName, IEnumerable<IFCSMessageInfoCache> caches)
        {
            IList<IFCSMessageInfo> ret = new List<IFCSMessageInfo>();

            // The loop variable is the concrete FCSMessageInfoCache. An element of any other
            // IFCSMessageInfoCache type throws InvalidCastException while iterating.
            foreach (FCSMessageInfoCache cache in caches)
            {
                ret.Add(this.CreateFCSMessage(sysPjtID, stationName, cache));
            }

            return ret;
        }

        /// <summary>
        /// Generates FCS Message element from FCS Message Cache.
        /// </summary>
        /// <param name="sysPjtID">System Project ID of VP Project.</param>
        /// <param name="stationName">Station Name.</param>
        /// <param name="cache">FCS Message Cache.</param>
        /// <returns>FCS Message element.</returns>
        public IFCSMessageInfo CreateFCSMessage(SystemProjectId sysPjtID, StationName stationName, IFCSMessageInfoCache cache)
        {
            return new FCSMessageInfo(
                cache.Name
                , cache.Type
                , cache.GenerationStatus
                , this.urpHelper_.CreateUrpFromAbsolutePath(PathExtension.Combine(FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH, sysPjtID.ToString(), FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME, stationName.Name, FolderStructureDefinition.MESSAGE_FOLDER_NAME, string.Format(global::System.Globalization.CultureInfo.CurrentCulture, "{0}.gz", cache.Name)))
            );
        }

        /// <summary>
        /// Generates FCS Drawing elements from FCS Drawing Caches.
        /// </summary>
        /// <param name="sysPjtID">System Project ID of VP Project.</param>
        /// <param name="stationName">Station Name.</param>
        /// <param name="caches">FCS Drawing Caches.</param>
        /// <returns>FCS Drawing elements.</returns>
        public IEnumerable<IFCSDrawingInfo> CreateFCSDrawings(SystemProjectId sysPjtID, StationName stationName, IEnumerable<IFCSDrawingInfoCache> caches)
        {
            IList<IFCSDrawingInfo> ret = new List<IFCSDrawingInfo>();

            // The loop variable is the concrete FCSDrawingInfoCache, so any other implementation
            // throws InvalidCastException.
            foreach (FCSDrawingInfoCache cache in caches)
            {
                ret.Add(this.CreateFCSDrawing(sysPjtID, stationName, cache));
            }

            return ret;
        }

        /// <summary>
        /// Generates FCS Drawing element from FCS Drawing Cache.
        /// </summary>
        /// <param name="sysPjtID">System Project ID of VP Project.</param>
        /// <param name="stationName">Station Name.</param>
        /// <param name="cache">FCS Drawing Cache.</param>
        /// <returns>FCS Drawing element.</returns>
        private IFCSDrawingInfo CreateFCSDrawing(SystemProjectId sysPjtID, StationName stationName, IFCSDrawingInfoCache cache)
        {
            // Only the Typ entry is filled in here. Lookups for other DrawingFileType values will
            // not find a key.
            FCSDrawingInfo drawingInfo = new FCSDrawingInfo(cache);

            // Associate the file type to the type of Designlink supported.
            drawingInfo.DrawingType2UrpsDic.Add(DrawingFileType.Typ, this.urpHelper_.CreateUrpFromAbsolutePath(PathExtension.Combine(FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH, sysPjtID.ToString(), FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME, stationName.Name, FolderStructureDefinition.FUNCTION_BLOCK_FOLDER_NAME, string.Format(global::System.Globalization.CultureInfo.CurrentCulture, "{0}.typ", cache.Name))));

            return drawingInfo;
        }

        /// <summary>
        /// Generates FCS CommIO elements from FCS CommIO Caches.
        /// </summary>
        /// <param name="sysPjtID">System Project ID of VP Project.</param>
        /// <param name="stationName">Station Name.</param>
        /// <param name="caches">FCS CommIO Caches.</param>
        /// <returns>FCS CommIO elements.</returns>
        public IEnumerable<IFCSCommIOInfo> CreateFCSCommIOs(SystemProjectId sysPjtID, StationName stationName, IEnumerable<IFCSCommIOInfoCache> caches)
        {
            IList<IFCSCommIOInfo> ret = new List<IFCSCommIOInfo>();

            foreach (IFCSCommIOInfoCache cache in caches)
            {
                // The CommIO locator points at a folder named after the entry itself, with no file
                // extension.
                FCSCommIOInfo commInfo = new FCSCommIOInfo(
                    cache.Name
                    , cache.Type
                    , cache.GenerationStatus
                    , this.urpHelper_.CreateUrpFromAbsolutePath(PathExtension.Combine(FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH, sysPjtID.ToString(), FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME, stationName.Name, FolderStructureDefinition.COMMIO_FOLDER_NAME, cache.Name))
                );

                ret.Add(commInfo);
            }

            return ret;
        }

        /// <summary>
        /// Generates Sequence library element of FCS from Sequence library assignment definition.
        /// </summary>
        /// <param name="systemStationId">System Station ID of Sequence library Info.</param>
        /// <param name="seqLibInfoCollection">Sequence library package.</param>
        /// <returns>Sequence library of FCS element.</returns>
        public ISequenceLibraryInfoCollection CreateFCSSequenceLibrary(SystemStationId systemStationId, SequenceLibraryInfoCollectionCache seqLibInfoCollection)
        {
            // Both arguments are checked up front, before any locator is built.
            ArgumentChecker.CheckNull(systemStationId, "systemStationId");
            ArgumentChecker.CheckNull(seqLibInfoCollection, "seqLibInfoCollection");

            IList<SequenceLibraryInfo> ret = new List<SequenceLibraryInfo>();

            // Each library's locator set is keyed by its type and name pair. Entries with the same
            // type and name get the same locators.
            foreach (SequenceLibraryInfoCache cache in seqLibInfoCollection.SequenceLibraryInfoList)
            {
                ret.Add(new SequenceLibraryInfo(
                    cache.Meta
                    , this.systemUrpHelper.CreateSequenceLibraryUrpSet(systemStationId.SystemProjectId, systemStationId.StationName, new SequenceLibraryNameTypePair(cache.Meta.Type, cache.Meta.Name))
                    , cache.GenerationStatus));
            }

            // The assignment file map always has exactly three entries, one for each library type,
            // whether or not any library of that type exists.
            return new SequenceLibraryInfoCollection(
                ret
                , new Dictionary<SequenceLibraryType, Urp>()
                {
                    { SequenceLibraryType.SebolUserFunction, this.urpHelper_.CreateUrp(PathCreator.DesignSystem.File.CreateFCSSequenceLibrarAssignmentFilePath(systemStationId.SystemProjectId, systemStationId.StationName, SequenceLibraryType.SebolUserFunction).RelativePath) },
                    { SequenceLibraryType.SfcSequence, this.urpHelper_.CreateUrp(PathCreator.DesignSystem.File.CreateFCSSequenceLibrarAssignmentFilePath(systemStationId.SystemProjectId, systemStationId.StationName, SequenceLibraryType.SfcSequence).RelativePath) },
                    { SequenceLibraryType.UnitProcedure, this.urpHelper_.CreateUrp(PathCreator.DesignSystem.File.CreateFCSSequenceLibrarAssignmentFilePath(systemStationId.SystemProjectId, systemStationId.StationName, SequenceLibraryType.UnitProcedure).RelativePath) }
                }
            );
        }

        /// <summary>
        /// Generates HIS Graphic elements from HIS Graphic Caches.
        /// </summary>
        /// <param name="sysPjtID">System Project ID of VP Project.</param>
        /// <param name="stationName">Station Name.</param>
        /// <param name="caches">HIS Graphic Caches.</param>
        /// <returns>HIS Graphic elements.</returns>
        public IEnumerable<IHISGraphicInfo> CreateHISGraphics(SystemProjectId sysPjtID, StationName stationName, IEnumerable<IHISGraphicInfoCache> caches)
        {
            // The result is built at once.
            IList<IHISGraphicInfo> ret = new List<IHISGraphicInfo>();

            foreach (IHISGraphicInfoCache cache in caches)
            {
                ret.Add(this.CreateHISGraphic(sysPjtID, stationName, cache));
            }

            return ret;
        }

        /// <summary>
        /// Generates HIS Graphic element from HIS Graphic Cache.
        /// </summary>
        /// <param name="sysPjtID">System Project ID of VP Project.</param>
        /// <param name="stationName">Station Name.</param>
        /// <param name="cache">HIS Graphic Cache.</param>
        /// <returns>HIS Graphic element.</returns>
        private IHISGraphicInfo CreateHISGraphic(SystemProjectId sysPjtID, StationName stationName, IHISGraphicInfoCache cache)
        {
            return new HISGraphicInfo(
                cache.Name
                , cache.Type
                , this.urpHelper_.CreateUrpFromAbsolutePath(PathExtension.Combine(FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH, sysPjtID.ToString(), FolderStructureDefinition.SYSTEM_VP_PROJECT_FOLDER_NAME, stationName.Name, FolderStructureDefinition.WINDOW_FOLDER_NAME, string.Format(global::System.Globalization.CultureInfo.CurrentCulture, "{0}.edf", cache.Name)))
            );
        }

        /// <summary>
        /// Generates HIS Trend elements from HIS Trend Caches.
        /// </summary>
        /// <param name="sysPjtId">System Project ID of VP Project.</param>
        /// <param name="stationName">Station Name.</param>
        /// <param name="caches">HIS Trend Caches.</param>
        /// <returns>HIS Trend elements.</returns>
        public IEnumerable<IHISTrendInfo> CreateHISTrends(SystemProjectId sysPjtId, StationName stationName, IEnumerable<IHISTrendInfoCache> caches)
        {
            // The result is built at once.
            IList<IHISTrendInfo> ret = new List<IHISTrendInfo>();

            foreach (IHISTrendInfoCache cache in caches)
            {
                ret.Add(this.CreateHISTrend(sysPjtId, stationName, cache));
            }

            return ret;
        }

        /// <summary>
        /// Generates HIS Trend element from HIS Trend Cache.
        /// </summary>
        /// <param name="sysPjtId">System Project ID of VP Project.</param>
        /// <param name="stationName">Station Name.</param>
        /// <param name="cache">HIS Trend Cache.</param>
        /// <returns>HIS Trend element.</returns>
        private IHISTrendInfo CreateHISTrend(SystemProjectId sysPjtId, StationName stationName, IHISTrendInfoCache cache)
        {
            return new HISTrendInfo(
                cache.Name
                , this.urpHelper_.CreateUrpFromAbsolutePath(PathExtension.Combine(FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH, sysPjtId.ToString(), FolderStructureDefinition.SYSTEM_VP_PROJECT_FOLDER_NAME, stationName.Name, FolderStructureDefinition.WINDOW_FOLDER_NAME, string.Format(global::System.Globalization.CultureInfo.CurrentCulture, "{0}.edf", cache.Name)))
            );
        }

        /// <summary>
        /// Generates RS System Project elements from RS System Project Caches.
        /// </summary>
        /// <param name="caches">RS System Project Caches.</param>
        /// <returns>RS System Project elements.</returns>
        public IEnumerable<IRSSystemProjectInfo> CreateSystemProjects(IEnumerable<IRSSystemProjectInfoCache> caches)
        {
            // This is an overload for RS caches. It is lazy and roots the locator at the RS system
            // folder rather than the VP one.
            return caches.Select<IRSSystemProjectInfoCache, IRSSystemProjectInfo>(this.CreateSystemProject);
        }

        /// <summary>
        /// Generates RS System Project element from System Project Cache.
        /// </summary>
        /// <param name="cache">System Project Cache.</param>
        /// <returns>System Project element.</returns>
        private IRSSystemProjectInfo CreateSystemProject(IRSSystemProjectInfoCache cache)
        {
            return new RSSystemProjectInfo(
                cache.Id
                , cache.Name
                , cache.Comment
                , cache.LocationOfSystemProject
                , this.urpHelper_.CreateUrpFromAbsolutePath(PathExtension.Combine(FolderStructureDefinition.SYSTEM_RS_FOLDER_PATH, cache.Id.ToString()))
            );
        }

        /// <summary>
        /// Generates RS Station elements from RS Station Caches.
        /// </summary>
        /// <param name="sysPjtID">System Project ID of RS Project.</param>
        /// <param name="caches">RS Station Caches.</param>
        /// <param name="stnCategory">Category of RS.</param>
        /// <returns>RS Station elements.</returns>
        public IEnumerable<IRSStationInfo> CreateRSStations(SystemProjectId sysPjtID, IEnumerable<IRSStationInfoCache> caches, RSProjectStationCategory stnCategory)
        {
            // The result is built at once.
            IList<IRSStationInfo> ret = new List<IRSStationInfo>();

            foreach (IRSStationInfoCache cache in caches)
            {
                ret.Add(this.CreateStation(sysPjtID, cache, stnCategory));
            }

            return ret;
        }

        /// <summary>
        /// Generates RS Station element from RS Station Cache.
        /// </summary>
        /// <param name="sysPjtID">System Project ID of RS Project.</param>
        /// <param name="cache">RS Station Cache.</param>
        /// <param name="stnCategory">Category of RS.</param>
        /// <returns>RS Station element.</returns>
        public IRSStationInfo CreateStation(SystemProjectId sysPjtID, IRSStationInfoCache cache, RSProjectStationCategory stnCategory)
        {
            // This follows the same three-locator rule as the VP CreateStation, but uses the RS
            // folder names.
            if (stnCategory == RSProjectStationCategory.SCS)
            {
                return new RSStationInfo(
                    cache
                    , this.urpHelper_.CreateUrpFromAbsolutePath(PathExtension.Combine(FolderStructureDefinition.SYSTEM_RS_FOLDER_PATH, sysPjtID.ToString(), FolderStructureDefinition.SYSTEM_RS_SOURCE_FOLDER_NAME, cache.Name.Name))
                    , this.urpHelper_.CreateUrpFromAbsolutePath(PathExtension.Combine(FolderStructureDefinition.SYSTEM_RS_FOLDER_PATH, sysPjtID.ToString(), FolderStructureDefinition.SYSTEM_RS_SOURCE_FOLDER_NAME, cache.Name.Name))
                    , this.urpHelper_.CreateUrpFromAbsolutePath(PathExtension.Combine(FolderStructureDefinition.SYSTEM_RS_FOLDER_PATH, sysPjtID.ToString(), FolderStructureDefinition.SYSTEM_RS_PROJECT_FOLDER_NAME, cache.Name.Name))
                );
            }
            else
            {
                return new RSStationInfo(
                    cache
                    , this.urpHelper_.CreateUrpFromAbsolutePath(PathExtension.Combine(FolderStructureDefinition.SYSTEM_RS_FOLDER_PATH, sysPjtID.ToString(), FolderStructureDefinition.SYSTEM_RS_PROJECT_FOLDER_NAME, cache.Name.Name))
                    , this.urpHelper_.CreateUrpFromAbsolutePath(PathExtension.Combine(FolderStructureDefinition.SYSTEM_RS_FOLDER_PATH, sysPjtID.ToString(), FolderStructureDefinition.SYSTEM_RS_SOURCE_FOLDER_NAME, cache.Name.Name))
                    , this.urpHelper_.CreateUrpFromAbsolutePath(PathExtension.Combine(FolderStructureDefinition.SYSTEM_RS_FOLDER_PATH, sysPjtID.ToString(), FolderStructureDefinition.SYSTEM_RS_PROJECT_FOLDER_NAME, cache.Name.Name))
                );
            }
        }

        /// <summary>
        /// Generates SCS CommIO elements from SCS CommIO Caches.
        /// </summary>
        /// <param name="sysPjtID">System Project ID of RS Project.</param>
        /// <param name="stationName">Station Name.</param>
        /// <param name="caches">SCS CommIO Caches.</param>
        /// <returns>SCS CommIO elements.</returns>
        public IEnumerable<ISCSCommIOInfo> CreateSCSCommIOs(SystemProjectId sysPjtID, StationName stationName, IEnumerable<ISCSCommIOInfoCache> caches)
        {
            // This is lazy, unlike the FCS CommIO method. sysPjtID and stationName are captured,
            // and locators are built each time the result is enumerated.
            return caches.Select<ISCSCommIOInfoCache, ISCSCommIOInfo>(cache =>
            {
                return new SCSCommIOInfo(
                    cache.Name
                    , cache.Type
                    , cache.GenerationStatus
                    , this.urpHelper_.CreateUrpFromAbsolutePath(PathExtension.Combine(FolderStructureDefinition.SYSTEM_RS_FOLDER_PATH, sysPjtID.ToString(), FolderStructureDefinition.SYSTEM_RS_SOURCE_FOLDER_NAME, stationName.Name, FolderStructureDefinition.COMMIO_FOLDER_NAME, cache.Name))
                );
            });
        }

        /// <summary>
        /// Generates SCS IO Module Category elements from SCS IO Module Category Caches.
        /// </summary>
        /// <param name="sysPjtID">System Project ID of RS Project.</param>
        /// <param name="stationName">Station Name.</param>
        /// <param name="caches">SCS IO Module Category Caches.</param>
        /// <returns>SCS IO Module Category elements.</returns>
        public IEnumerable<ISCSIOModuleCategory> CreateSCSIOModuleCategories(SystemProjectId sysPjtID, StationName stationName, IEnumerable<ISCSIOModuleCategoryCache> caches)
        {
            // Children are registered after the category is added. This relies on the list holding
            // the same object, as in the FCS version.
            IList<ISCSIOModuleCategory> ret = new List<ISCSIOModuleCategory>();

            foreach (ISCSIOModuleCategoryCache cache in caches)
            {
                SCSIOModuleCategory fg = this.CreateSCSIOModuleCategory(sysPjtID, stationName, cache);

                ret.Add(fg);

                RegisterSCSIOModuleCategoryChildren(sysPjtID, stationName, cache, ref fg);
            }

            return ret;
        }

        /// <summary>
        /// Create the SCS IDefine configuration.
        /// </summary>
        /// <param name="sysPjtID">Project ID for the SCS IDefine configuration.</param>
        /// <param name="stationName">Station name for the SCS IDefine configuration.</param>
        /// <param name="package">Package storing the cache for the SCS IDefine configuration.</param>
        /// <returns>The SCS IDefine configuration.</returns>
        public ISCSIDefineConfiguration CreateSCSIDefineConfiguration(SystemProjectId sysPjtID, StationName stationName, ISCSIDefineConfigurationPackage package)
        {
            // Only these three arguments are checked. Missing dictionary keys are not.
            ArgumentChecker.CheckNull(sysPjtID, "sysPjtID");
            ArgumentChecker.CheckNull(stationName, "stationName");
            ArgumentChecker.CheckNull(package, "package");

            // This reaches the helper through urpHelper_.SystemStructure instead of the field that
            // stores the same reference at construction. The two are the same only if the property
            // keeps returning one instance.
            ISCSIDefineUrpSet urpSet = urpHelper_.SystemStructure.CreateSCSIDefineUrpSet(sysPjtID, stationName);

            // The output configuration is parsed from the cache on every call. Any parse error
            // comes up from here.
            ISCSIDefineOutputConfiguration outputConfiguration = SCSIDefineOutputConfiguration.Parse(package.SCSIDefineOutputConfigurationCache);

            return new SCSIDefineConfiguration(
                new Dictionary<Urp, string>()
                {
                    { urpSet.Configuration, package.SCSIDefineConfigurations[IDefineType.Configuration].GenerationStatus },
                    { urpSet.FBInstanceSetting, package.SCSIDefineConfigurations[IDefineType.FBInstance].GenerationStatus }
                },
                   urpSet,
                   outputConfiguration);
        }

        /// <summary>
        /// Generates SCS IO Module Category element from SCS IO Module Category Cache.
        /// </summary>
        /// <param name="sysPjtID">System Project ID of RS Project.</param>
        /// <param name="stationName">Station Name.</param>
        /// <param name="cache">SCS IO Module Category Cache.</param>
        /// <returns>SCS IO Module Category element.</returns>
        private SCSIOModuleCategory CreateSCSIOModuleCategory(SystemProjectId sysPjtID, StationName stationName, ISCSIOModuleCategoryCache cache)
        {
            return new SCSIOModuleCategory(
                cache.Name
                , this.urpHelper_.CreateUrpFromAbsolutePath(PathExtension.Combine(FolderStructureDefinition.SYSTEM_RS_FOLDER_PATH, sysPjtID.ToString(), FolderStructureDefinition.SYSTEM_RS_SOURCE_FOLDER_NAME, stationName.Name, cache.Name))
            );
        }

        /// <summary>
        /// Register children element to the SCS I/O Module category.
        /// </summary>
        /// <param name="sysPjtID">Id of the system project.</param>
        /// <param name="stationName">Name of the station.</param>
        /// <param name="cache">Cache of the category of I/O module of SCS.</param>
        /// <param name="category">The category of I/O module of SCS.</param>
        private void RegisterSCSIOModuleCategoryChildren(SystemProjectId sysPjtID, StationName stationName, ISCSIOModuleCategoryCache cache, ref SCSIOModuleCategory category)
        {
            foreach (ISCSIOModuleNodeCache ionCache in cache.GetIOModuleNodes())
            {
                SCSIOModuleNode node = this.CreateSCSIOModuleNode(sysPjtID, stationName, cache, ionCache);

                category.Register(node);

                foreach (ISCSIOModuleInfoCache iomCache in ionCache.GetChildren())
                {
                    // Sorting works as in the FCS version. Profinet modules are wrapped, and both
                    // Normal and unknown types go to IOModuleInfos.
                    if (iomCache.ConfigurationType.EqualName(SCSIOModuleConfigurationType.Normal))
                    {
                        node.IOModuleInfos.Add(this.CreateSCSIOModule(
                            sysPjtID
                            , stationName
                            , cache
                            , ionCache
                            , iomCache
                            ));
                    }
                    else if (iomCache.ConfigurationType.EqualName(SCSIOModuleConfigurationType.Profinet))
                    {
                        node.IOModuleInfosForProfinet.Add(new SCSIOModuleInfoForProfinet(
                            this.CreateSCSIOModule(
                                sysPjtID
                                , stationName
                                , cache
                                , ionCache
                                , iomCache
                                ),
                            this.systemUrpHelper.CreateProfinetUrpSet(
                                sysPjtID
                                , stationName
                                , cache.Name
                                , ionCache.Name
                                , iomCache.Name
                                , new HashSet<Rpr>(iomCache.AttachmentFilePaths)
                                , SystemProjectType.RS)));
                    }
                    else
                    {
                        node.IOModuleInfos.Add(
                            this.CreateSCSIOModule(
                                sysPjtID
                                , stationName
                                , cache
                                , ionCache
                                , iomCache
                                ));
                    }
                }
            }
        }

        /// <summary>
        /// Generates SCS IO Module node element from SCS IO Module node cache.
        /// </summary>
        /// <param name="sysPjtId">System Project ID of RS Project.</param>
        /// <param name="stnName">Station Name.</param>
        /// <param name="categoryCache">SCS IO Module Category Cache.</param>
        /// <param name="nodeCache">SCS IO Module node cache.</param>
        /// <returns>SCS IO Module node element.</returns>
        private SCSIOModuleNode CreateSCSIOModuleNode(SystemProjectId sysPjtId, StationName stnName, ISCSIOModuleCategoryCache categoryCache, ISCSIOModuleNodeCache nodeCache)
        {
            ISCSIOMNodeUrpSet node = this.systemUrpHelper.CreateSCSIOMNodeUrpSet(sysPjtId, stnName, categoryCache.Name, nodeCache.Name, nodeCache.HasNodePropertyFile);
            return new SCSIOModuleNode(nodeCache.Name, nodeCache.GenerationStatus, node);
        }

        /// <summary>
        /// Generates SCS IO Module element.
        /// </summary>
        /// <param name="sysPjtId">System Project ID of RS Project.</param>
        /// <param name="stnName">Station Name.</param>
        /// <param name="category">SCS IO Module Category Cache.</param>
        /// <param name="node">SCS IO Module node cache.</param>
        /// <param name="info">SCS IO Module Cache.</param>
        /// <returns>SCS IO Module element.</returns>
        private SCSIOModuleInfo CreateSCSIOModule(SystemProjectId sysPjtId, StationName stnName, ISCSIOModuleCategoryCache category, ISCSIOModuleNodeCache node, ISCSIOModuleInfoCache info)
        {
            ISCSIOModuleUrpSet iomf = this.systemUrpHelper.CreateSCSIOModuleUrpSet(sysPjtId, stnName, category.Name, node.Name, info.Name, info.IOModuleDefinitionFile);

            Dictionary<Urp, string> generationStatus = new Dictionary<Urp, string>();

            // If two relative paths map to one locator, Dictionary.Add throws and building the
            // module fails.
            foreach (KeyValuePair<Rpr, string> rpr in info.GenerationStatuses)
            {
                generationStatus.Add(this.urpHelper_.CreateUrp(rpr.Key.RelativePath), rpr.Value);
            }

            SCSIOModuleInfo ret = new SCSIOModuleInfo(info.Name, generationStatus, iomf);

            return ret;
        }
    }
}
