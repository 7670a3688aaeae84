/*
 * Adapts an IBrowseService to modpack queries for the project given by
 * BrowseServiceSettings.ProjectId. Each public method runs the same sequence. It logs entry and
 * calls the browse service inside a try whose exceptions go to
 * ExceptionHandler.HandleWCFException. It then checks the returned ServiceResult with
 * ThrowExceptionIfError, logs exit and returns the value the call wrote to its out parameter.
 * GetModpacks alone post-processes that value, passing the package's cached holders to the
 * injected IModpackBrowseContentCreator.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack.Package;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack
{
    internal class ModpackBrowseService : IModpackBrowseService
    {
        private readonly ILogger logger;

        private IBrowseService browseService;
        /// <summary>
        /// Only ProjectId is used. It is read from the settings at each call rather than copied in
        /// the constructor, and it scopes every browse service request made here.
        /// </summary>
        private BrowseServiceSettings settings;
        /// <summary>
        /// Turns the cached holders returned by the browse service into the dictionary that
        /// GetModpacks hands back to callers.
        /// </summary>
        private IModpackBrowseContentCreator creator;

        /// <summary>
        /// ModpackBrowseService constructor
        /// </summary>
        /// <param name="settings">Browse Service Settings</param>
        /// <param name="browseService">Browse Service</param>
        public ModpackBrowseService(BrowseServiceSettings settings, 
            IBrowseService browseService, IModpackBrowseContentCreator mdpkCreator)
        {
            logger = LoggerManager.Instance.GetLoggerByObject(this);

            this.browseService = browseService;
            this.settings = settings;
            creator = mdpkCreator;
        }

        // ---------------------------------------------------------------------------

        /// <summary>
        /// [API] Acquisition of Modpack
        /// </summary>
        /// <param name="status">Package Status</param>
        /// <param name="filteredByAssignment">Filter By Assignment</param>
        /// <returns>Collection of Modpack Information Holder for each Package Status</returns>
        public IDictionary<ModpackStatus, IModpackInfoHolder> GetModpacks
            (ModpackStatus status, FilteredByAssignment filteredByAssignment)
        {

            logger.Debug("GetModpacks(ModpackStatus, FilteredByAssignment) [IN]");

            // This is filled only through the out parameter of GetModpacksPackage, and the
            // ServiceResult check below runs before it is dereferenced.
            IModpackInfoHoldersPackage packageCache = null;
            ServiceResult result = null;

            #region analysis
            try
            {
                result = browseService.GetModpacksPackage(settings.ProjectId, status, filteredByAssignment, out packageCache);
            }
            catch (global::System.Exception exp)
            {
                ExceptionHandler.HandleWCFException(exp);
            }
            // The result check sits outside the try, so an error reported in the result is not
            // routed through the WCF exception handler.
            result.ThrowExceptionIfError();
            #endregion analysis

            logger.Debug("GetModpacks(ModpackStatus, FilteredByAssignment) [OUT]");
            // The package's cache entries are mapped to the public holder dictionary by the
            // creator, not returned directly.
            return creator.Create(packageCache.ModpackInfoHolderCaches);
        }

        /// <summary>
        /// Acquires amount of modpacks.
        /// </summary>
        /// <param name="status">Modpack Status</param>
        /// <param name="filteredByAssignment">Filter By Assignment</param>
        /// <returns>Dictionary of ModpackStatus and assigned modpacks begin specified and its total Count</returns>
        public IDictionary<ModpackStatus, ModpackCount> GetModpackCount
            (ModpackStatus status, FilteredByAssignment filteredByAssignment)
        {
            logger.Debug("GetModpackCount(ModpackStatus, FilteredByAssignment) [IN]");

            IModpackCountPackage countPackage = null;
            ServiceResult result = null;

            #region analysis
            try
            {
                // Unlike GetModpacks, the count dictionary from the package is returned as is,
                // with no conversion step.
                result = browseService.GetModpackCountPackage(settings.ProjectId, status, filteredByAssignment, out countPackage);
            }
            catch (global::System.Exception exp)
            {
                ExceptionHandler.HandleWCFException(exp);
            }
            result.ThrowExceptionIfError();
            #endregion analysis

            logger.Debug("GetModpackCount(ModpackStatus, FilteredByAssignment) [OUT]");
            return countPackage.ModpackCounts;
        }

        /// <summary>
        /// Obtains a ModpackId from the browse service for the current project, using the same
        /// call-and-check sequence as the query methods.
        /// </summary>
        public ModpackId GenerateModpackId()
        {
            logger.Debug("GenerateModpackId() [IN]");

            ModpackId id = null;
            ServiceResult result = null;

            #region analysis
            try
            {
                result = browseService.GenerateModpackId(settings.ProjectId, out id);
            }
            catch (global::System.Exception exp)
            {
                ExceptionHandler.HandleWCFException(exp);
            }
            result.ThrowExceptionIfError();
            #endregion analysis

            logger.Debug("GenerateModpackId() [OUT]");
            return id;
        }
    }
}
