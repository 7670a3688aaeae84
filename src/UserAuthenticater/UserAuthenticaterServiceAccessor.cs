/*
 * Wraps an IUserAuthenticaterService so that Authenticate can return the service's yes-or-no
 * answer for a project. The call first rejects a null project id. It then calls the service and
 * routes any exception through the shared WCF exception handler. Finally, it turns an error
 * ServiceResult into an exception before returning.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.UserAuthenticater
{
    using Welbetor.IA.daltaRix.ChronusENG.Log;

    internal class UserAuthenticaterServiceAccessor : IUserAuthenticaterServiceAccessor
    {
        private ServiceSessionConfiguration sessionConfig;
        private IUserAuthenticaterService userAuthenticaterService;

        private readonly ILogger logger;
        private System.TimeSpan operationTimeout = System.TimeSpan.FromDays(20);

        [System.Obsolete("Server team deletes this on May 30. Please use SessionManager.", true)]
        internal UserAuthenticaterServiceAccessor(ServiceSessionConfiguration sessionConfig)
        {
            this.sessionConfig = sessionConfig;
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
        }

        /// <summary>
        /// The injected service is the one that Authenticate calls. The other constructor is marked
        /// obsolete as an error and leaves the service null.
        /// </summary>
        internal UserAuthenticaterServiceAccessor(IUserAuthenticaterService userAuthenticaterService, ServiceSessionConfiguration sessionConfig)
        {
            this.userAuthenticaterService = userAuthenticaterService;
            this.sessionConfig = sessionConfig;
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
        }

        #region IUserAuthenticaterServiceAccessor Members
        public bool Authenticate(ProjectId pid)
        {
            bool isUserAuthenticatable = false;

            if (pid == null)
            {
                this.logger.Debug("Failed Authenticate. parameter invalid.");
                throw new System.ArgumentNullException(nameof(pid));
            }

            // Starting from a fresh ServiceResult gives the error check below an object to inspect
            // if the service call throws and HandleWCFException returns without rethrowing.
            ServiceResult result = new ServiceResult();

            try
            {
                result = this.userAuthenticaterService.Authenticate(pid, out isUserAuthenticatable);
            }
            catch (System.Exception exception)
            {
                this.logger.Debug("Exception occurred in Authenticate.", exception);
                ExceptionHandler.HandleWCFException(exception);
            }

            result.ThrowExceptionIfError(null);

            // The answer stays false when the call threw and the handler did not rethrow.
            return isUserAuthenticatable;
        }
        #endregion IUserAuthenticaterServiceAccessor Members
    }
}
