using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.FileSync
{
    using System;

    using Log;

    using Project.Explore;

    using Urp_;

    /// <summary>
    /// Wraps the start and end service calls of one sync transaction for a single project and
    /// SyncId. Communication errors and service-reported errors are handled separately.
    /// </summary>
    internal class FileSyncTransactionHandler
    {
        /// <summary>
        /// End mode that Transactionendmode property is set.
        /// </summary>
        public Transactionendmode endMode;

        private readonly ILogger logger;
        private IUrpHelper urpHelper;
        private IFileSyncService fileSyncService;
        private IProjectDefinition projectDefinition;
        private SyncId syncid;
        private readonly bool ignoreCheckOccupation;

        /// <summary>
        /// Standard constructor
        /// </summary>
        /// <param name="sid"> SyncId to start a transaction </param>
        /// <param name="service"> File synchronization service to operate in transaction </param>
        /// <param name="fileSyncProject"> FileSync project to access FileSync file </param>
        /// <param name="baseUrpHelper"> use for WCF connection </param>
        /// <param name="ignoreCheckOccupation"> true: transact without checking occupation. false: transact with checking occupation </param>
        public FileSyncTransactionHandler(
            SyncId sid,
            IFileSyncService service,
            IProjectDefinition fileSyncProject,
            IUrpHelper baseUrpHelper,
            bool ignoreCheckOccupation)
        {
            fileSyncService = service;
            projectDefinition = fileSyncProject;
            syncid = sid;
            urpHelper = baseUrpHelper;

            this.ignoreCheckOccupation = ignoreCheckOccupation;
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.logger.Info("Created, {0}", ignoreCheckOccupation ? "without occupation checking" : "with occupation checking");
        }

        /// <summary>
        /// Handle file synchronization service transaction starting process
        /// </summary>
        public void TransactionStart()
        {
            // A default result is pre-set because HandleWCFException may return without throwing.
            // In that case ThrowExceptionIfError is checked against this default rather than
            // against a service reply.
            ServiceResult result = new ServiceResult();
            try
            {
                // Run TransactionStart service
                if (this.ignoreCheckOccupation)
                {
                    result = fileSyncService.TransactionStartByAdmin(projectDefinition.ProjectId, syncid);
                }
                else
                {
                    result = fileSyncService.TransactionStart(projectDefinition.ProjectId, syncid);
                }
            }
            catch (Exception e)
            {
                ExceptionHandler.HandleWCFException(e);
            }

            // This runs outside the try block, so an error reported by the service is not passed
            // to the WCF exception handler.
            result.ThrowExceptionIfError(urpHelper);
        }

        /// <summary>
        /// Handle file synchronization service transaction ending process
        /// </summary>
        /// <param name="endMode"> Mode to press file synchronization service </param>
        public void TransactionEnd(Transactionendmode endMode)
        {
            // This follows the same pattern as TransactionStart: the default result covers a
            // handled communication failure.
            ServiceResult result = new ServiceResult();
            try
            {
                // The endMode parameter is sent to the service. The public endMode field is not
                // read or updated here.
                result = fileSyncService.TransactionEnd(projectDefinition.ProjectId, syncid, endMode);
            }
            catch (Exception e)
            {
                ExceptionHandler.HandleWCFException(e);
            }

            result.ThrowExceptionIfError(urpHelper);
        }
    }
}
