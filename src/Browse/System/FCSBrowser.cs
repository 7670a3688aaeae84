/*
 * Fetches content for one FCS station from the browse service and turns each raw package into info
 * objects through ISystemBrowseContentCreator. Each query method follows the same path: log entry,
 * call the service with the project id from settings plus the system project id and station name
 * fixed at construction, pass any thrown exception to ExceptionHandler, call ThrowExceptionIfError
 * on the returned ServiceResult, then give the package's data to the content creator. Nothing is
 * cached here, so every call is a new service request. FCSGroupBrowser creates and reuses one
 * instance per station.
 */
using System;
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package;
using Welbetor.IA.daltaRix.ChronusENG.Services.Version;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    /// <summary>
    /// Bound to one system project and one station for its whole lifetime. Both are set once in the
    /// constructor and sent with every service request.
    /// </summary>
    internal class FCSBrowser : IFCSBrowser
    {
        private readonly ILogger logger;

        public SystemProjectId SysPjtID { get; private set; }

        /// <summary>
        /// StationName
        /// </summary>
        public StationName StationName { get; private set; }

        private IBrowseService browseService;
        /// <summary>
        /// Only ProjectId is read from settings. It is the first argument of every service request
        /// made here.
        /// </summary>
        private BrowseServiceSettings settings;
        private ISystemBrowseContentCreator systemBrowseContentCreator;

        /// <summary>
        /// No argument is checked here. FCSGroupBrowser rejects null and non-FCS station names
        /// before it creates an instance.
        /// </summary>
        public FCSBrowser(SystemProjectId sysPjtID, StationName stationName, BrowseServiceSettings settings, IBrowseService browseService, ISystemBrowseContentCreator systemBrowseContentCreator)
        {
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.SysPjtID = sysPjtID;
            this.StationName = stationName;

            this.settings = settings;
            this.browseService = browseService;
            this.systemBrowseContentCreator = systemBrowseContentCreator;
        }

        /// <summary>
        /// Get Bindings and Drawing Sheets.
        /// </summary>
        /// <returns>all bindings, and Drawing Sheets.</returns>
        public IEnumerable<IFCSBindingInfo> GetBindings()
        {
            logger.Debug("GetBindings() [IN]");


            // Both start as null so they are definitely assigned before the try block. The package
            // is filled only through the out parameter of the service call.
            IFCSBindingInfoPackage package = null;
            ServiceResult ret = null;
            try
            {
                ret = browseService.GetFCSBindings(
                                        this.settings.ProjectId,
                                        this.SysPjtID,
                                        this.StationName,
                                        out package);
            }
            catch (Exception exception)
            {
                // Exceptions thrown by the service call are not handled locally. They go to the
                // shared ExceptionHandler.
                ExceptionHandler.HandleWCFException(exception);
            }
            // The package is read only after the result has passed ThrowExceptionIfError. The same
            // check-then-read order is used in every query method.
            ret.ThrowExceptionIfError();

            // The system binding and the drawing sheet property come from the same package but are
            // converted separately. Each is tagged with this browser's system project and station.
            var fcsSystemBinding = this.systemBrowseContentCreator.CreateFCSSystemBinding(this.SysPjtID, this.StationName, package.FCSSystemBinding);

            var fcsDrawingSheetProperty = this.systemBrowseContentCreator.CreateFCSDrawingSheetProperty(this.SysPjtID, this.StationName, package.FCSDrawingSheetProperty);

            // The list always has exactly two entries in this order: the system binding at index 0
            // and the drawing sheet property at index 1. Callers that rely on position depend on
            // this order.
            var ret2 = new List<IFCSBindingInfo>();
            ret2.Add(fcsSystemBinding);
            ret2.Add(fcsDrawingSheetProperty);

            logger.Debug("GetBindings() [OUT]");

            return ret2;
        }

        /// <summary>
        /// Get FCS IOModules.
        /// </summary>
        /// <returns>all FCS IOModules</returns>
        public IEnumerable<IFCSIOModuleCategory> GetIOModuleCategories()
        {
            logger.Debug("GetIOModuleCategories() [IN]");


            // Same request pattern as GetBindings, but the whole conversion of the category caches
            // is delegated to the content creator.
            IFCSIOModuleCategoryPackage package = null;
            ServiceResult ret = null;

            try
            {
                ret = browseService.GetFCSIOModules(
                                            this.settings.ProjectId,
                                            this.SysPjtID,
                                            this.StationName,
                                            out package);
            }
            catch (Exception exception)
            {
                Welbetor.IA.daltaRix.ChronusENG.Services.ExceptionHandler.HandleWCFException(exception);
            }
            ret.ThrowExceptionIfError();

            logger.Debug("GetIOModuleCategories() [OUT]");

            // The OUT debug entry is written before the creator runs, so a failure during
            // conversion appears in the log after OUT.
            return this.systemBrowseContentCreator.CreateFCSIOModuleCategories(this.SysPjtID, this.StationName, package.FCSIOModuleCategoryCaches);
        }

        /// <summary>
        /// Get FCS Switches.
        /// </summary>
        /// <returns>all FCS Switches</returns>
        public IEnumerable<IFCSSwitchInfo> GetSwitches()
        {
            logger.Debug("GetSwitches() [IN]");


            // Same request, check and convert sequence as the other queries, here for the switch
            // caches.
            IFCSSwitchInfoPackage package = null;
            ServiceResult ret = null;

            try
            {
                ret = browseService.GetFCSSwitches(
                                        this.settings.ProjectId,
                                        this.SysPjtID,
                                        this.StationName,
                                        out package);
            }
            catch (Exception exception)
            {
                Welbetor.IA.daltaRix.ChronusENG.Services.ExceptionHandler.HandleWCFException(exception);
            }
            ret.ThrowExceptionIfError();

            logger.Debug("GetSwitches() [OUT]");

            // The package is read only after the result check, and the switch caches are converted
            // with this browser's project and station.
            return this.systemBrowseContentCreator.CreateFCSSwitches(this.SysPjtID, this.StationName, package.FCSSwitchInfoCaches);
        }

        /// <summary>
        /// Get FCS Messages.
        /// </summary>
        /// <returns>all FCS Messages</returns>
        public IEnumerable<IFCSMessageInfo> GetMessages()
        {
            logger.Debug("GetMessages() [IN]");


            // Same request pattern as the other queries, here for message information.
            IFCSMessageInfoPackage package = null;
            ServiceResult ret = null;

            try
            {
                ret = browseService.GetFCSMessages(
                                        this.settings.ProjectId,
                                        this.SysPjtID,
                                        this.StationName,
                                        out package);
            }
            catch (Exception exception)
            {
                ExceptionHandler.HandleWCFException(exception);
            }
            ret.ThrowExceptionIfError();

            logger.Debug("GetMessages() [OUT]");

            // The message caches are handed to the content creator together with this browser's
            // system project and station.
            return this.systemBrowseContentCreator.CreateFCSMessages(this.SysPjtID, this.StationName, package.FCSMessageInfoCaches);
        }

        /// <summary>
        /// Get FCS Drawings.
        /// </summary>
        /// <returns>all FCS Drawings</returns>
        public IEnumerable<IFCSDrawingInfo> GetDrawings()
        {
            logger.Debug("GetDrawings() [IN]");


            // Same request pattern as the other queries, here for drawing information.
            IFCSDrawingInfoPackage package = null;
            ServiceResult ret = null;
            try
            {
                ret = browseService.GetFCSDrawings(
                                        this.settings.ProjectId,
                                        this.SysPjtID,
                                        this.StationName,
                                        out package);
            }
            catch (Exception exception)
            {
                ExceptionHandler.HandleWCFException(exception);
            }
            ret.ThrowExceptionIfError();

            logger.Debug("GetDrawings() [OUT]");

            // The drawing caches are converted by the content creator. Each drawing result also
            // carries the change set id taken from its cache.
            return this.systemBrowseContentCreator.CreateFCSDrawings(this.SysPjtID, this.StationName, package.FCSDrawingInfoCaches);
        }

        /// <summary>
        /// Get all Communication IOs.
        /// </summary>
        /// <returns>all Communication IOs</returns>
        public IEnumerable<IFCSCommIOInfo> GetCommIOs()
        {
            logger.Debug("GetCommIOs() [IN]");


            // The service method here is GetCommIOs, without the FCS prefix the other calls use,
            // but the arguments are the same.
            IFCSCommIOInfoPackage package = null;
            ServiceResult ret = null;

            try
            {
                ret = browseService.GetCommIOs(
                                        this.settings.ProjectId,
                                        this.SysPjtID,
                                        this.StationName,
                                        out package);
            }
            catch (Exception exception)
            {
                ExceptionHandler.HandleWCFException(exception);
            }
            ret.ThrowExceptionIfError();

            logger.Debug("GetCommIOs() [OUT]");

            // The communication IO caches are converted with the same project and station tagging
            // as the other queries.
            return this.systemBrowseContentCreator.CreateFCSCommIOs(this.SysPjtID, this.StationName, package.FCSCommIOInfoCaches);
        }

        /// <summary>
        /// Unlike the other queries, this one sends a list of library types and receives a single
        /// collection cache rather than a package.
        /// </summary>
        public ISequenceLibraryInfoCollection GetSequenceLibraryInfo()
        {
            logger.Debug("GetSequenceLibraryInfo() [IN]");


            SequenceLibraryInfoCollectionCache seqLibraryInfoCache = null;
            ServiceResult ret = null;

            try
            {
                // Only SebolUserFunction, SfcSequence and UnitProcedure are requested. Changing
                // this list changes which library entries the service returns.
                ret = this.browseService.GetFCSSequenceLibraryInfo(
                                                    this.settings.ProjectId,
                                                    this.SysPjtID,
                                                    this.StationName,
                                                    new List<SequenceLibraryType>()
                                                    {
                                                        SequenceLibraryType.SebolUserFunction,
                                                        SequenceLibraryType.SfcSequence,
                                                        SequenceLibraryType.UnitProcedure
                                                    },
                                                    out seqLibraryInfoCache);
            }
            catch (Exception exception)
            {
                ExceptionHandler.HandleWCFException(exception);
            }
            // The cache is read only after the result passes this check.
            ret.ThrowExceptionIfError();

            logger.Debug("GetSequenceLibraryInfo() [OUT]");

            // The creator receives one SystemStationId built from the project and station, not the
            // two values passed separately as in the other methods.
            return this.systemBrowseContentCreator.CreateFCSSequenceLibrary(
                                new SystemStationId(this.SysPjtID, this.StationName),
                                seqLibraryInfoCache);
        }

    }
}
