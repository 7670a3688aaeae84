/*
 * Fetches content for one SCS station from the browse service: communication IOs, IO module
 * categories and the result of GetSCSIDefineConfiguration. It converts each result through the
 * content creator. Every method calls the service with the settings' project id, the current
 * access library version, the system project id and the station name. It then passes any thrown
 * exception to ExceptionHandler and reads the package only after ThrowExceptionIfError. Results
 * are not cached, so every call is a new service request, and SCSGroupBrowser creates and reuses
 * one instance per SCS station.
 */
using System;
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    /// <summary>
    /// SCS System Browser class
    /// </summary>
    internal class SCSBrowser : ISCSBrowser
    {
        private readonly ILogger logger;

        /// <summary>
        /// These collaborators are handed in by the creating group browser and kept for every
        /// request.
        /// </summary>
        private IBrowseService browseService;
        private BrowseServiceSettings settings;
        private ISystemBrowseContentCreator systemBrowseContentCreator;
        
        /// <summary>
        /// SystemProjectId
        /// </summary>
        public SystemProjectId SystemProjectId { get; private set; }

        /// <summary>
        /// StationName
        /// </summary>
        public StationName StationName { get; private set; }

        /// <summary>
        /// SCSBrowser constructor
        /// </summary>
        /// <param name="systemProjectId">[IN] SystemProjectId</param>
        /// <param name="stationName">[IN] StationName</param>
        /// <param name="settings">[IN] settings</param>
        /// <param name="browseService">[IN] BrowseService</param>
        /// <param name="systemBrowseContentCreator">[IN] SystemBrowseContentCreator</param>
        public SCSBrowser(SystemProjectId systemProjectId, StationName stationName, BrowseServiceSettings settings, IBrowseService browseService, ISystemBrowseContentCreator systemBrowseContentCreator)
        {
            // No argument is checked here. SCSGroupBrowser rejects null and non-SCS names before
            // it constructs an instance.
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.SystemProjectId = systemProjectId;
            this.StationName = stationName;

            this.settings = settings;
            this.browseService = browseService;
            this.systemBrowseContentCreator = systemBrowseContentCreator;
        }

        /// <summary>
        /// Get SCS CommIO
        /// </summary>
        /// <returns>SCS CommIO list</returns>
        public IEnumerable<ISCSCommIOInfo> GetCommIOs()
        {
            logger.Debug("GetCommIOs() [IN]");


            // Starts as null and is filled only through the out parameter of the service call.
            Package.ISCSCommIOInfoPackage package = null;

            ServiceResult ret = null;
            try
            {
                // Every SCS request sends CurrentAccessLibVersion as its second argument; the FCS
                // requests in FCSBrowser do not.
                ret = this.browseService.GetSCSCommIOs(
                                        this.settings.ProjectId,
                                        Version.AccessLibVersion.CurrentAccessLibVersion,
                                        this.SystemProjectId,
                                        this.StationName,
                                        out package);
            }
            catch (Exception exception)
            {
                Welbetor.IA.daltaRix.ChronusENG.Services.ExceptionHandler.HandleWCFException(exception);
            }
            // The package is read only after the result passes this check.
            ret.ThrowExceptionIfError();

            logger.Debug("GetCommIOs() [OUT]");

            // The communication IO caches are converted with this browser's system project and
            // station.
            return this.systemBrowseContentCreator.CreateSCSCommIOs(
                    this.SystemProjectId,
                    this.StationName,
                    package.SCSCommIOInfoCaches);
        }

        /// <summary>
        /// Get SCS IOModule category
        /// </summary>
        /// <returns>SCS IOModule category list</returns>
        public IEnumerable<ISCSIOModuleCategory> GetIOModuleCategories()
        {
            logger.Debug("GetIOModuleCategories() [IN]");

            // Same request pattern as GetCommIOs, here for IO module categories.
            Package.ISCSIOModuleCategoryPackage package = null;
            ServiceResult ret = null;

            try
            {
                ret = this.browseService.GetSCSIOModules(
                                            this.settings.ProjectId,
                                            Version.AccessLibVersion.CurrentAccessLibVersion,
                                            this.SystemProjectId,
                                            this.StationName,
                                            out package);
            }
            catch (Exception exception)
            {
                Welbetor.IA.daltaRix.ChronusENG.Services.ExceptionHandler.HandleWCFException(exception);
            }
            ret.ThrowExceptionIfError();

            logger.Debug("GetIOModuleCategories() [OUT]");

            // The category caches go to the content creator, which builds the category objects.
            return this.systemBrowseContentCreator.CreateSCSIOModuleCategories(
                    this.SystemProjectId,
                    this.StationName,
                    package.SCSIOModuleCategoryCaches);
        }

        /// <summary>
        /// Unlike the other two methods, this one passes the whole package to the creator rather
        /// than a cache collection taken from it.
        /// </summary>
        public ISCSIDefineConfiguration GetIDefineConfiguration()
        {
            logger.Debug("GetIDefineConfiguration() [IN]");

            Package.ISCSIDefineConfigurationPackage package = null;

            ServiceResult ret = null;
            try
            {
                ret = this.browseService.GetSCSIDefineConfiguration(
                                                this.settings.ProjectId,
                                                Version.AccessLibVersion.CurrentAccessLibVersion,
                                                this.SystemProjectId,
                                                this.StationName,
                                                out package);
            }
            catch (Exception exception)
            {
                Welbetor.IA.daltaRix.ChronusENG.Services.ExceptionHandler.HandleWCFException(exception);
            }
            // The package is used only after this check, in the same order as the other methods.
            ret.ThrowExceptionIfError();

            logger.Debug("GetIDefineConfiguration() [OUT]");

            return this.systemBrowseContentCreator.CreateSCSIDefineConfiguration(
                                this.SystemProjectId,
                                this.StationName,
                                package);
        }
    }
}
