/*
 * Carries the outcome of a service request as a serializable result, message and error code, and
 * turns a failed outcome back into a typed exception on the caller's side. Constructors and the
 * Error and Canceled factories build instances, and the main constructor requires a non-null
 * message and error code for any result other than Completed. ThrowExceptionIfError returns
 * quietly on success. Otherwise it runs the virtual hook for subclasses, then picks a throw path
 * from the error code's SubCategory, using the ErrorCodeToExceptionMapping dictionaries or the
 * private FileSync and commit helpers. When nothing more specific throws, it ends with a
 * ServiceException that carries the same code and message.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Globalization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;


namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// Represents the result of a service request.
    /// </summary>
    [DataContract]    
    public class ServiceResult : IExceptionThrowable
    {
        /// <summary>
        /// Indicates whether the service request succeeded.
        /// </summary>
        public bool Succeeded
        {
            get 
            { 
                // Only ResultType.Completed counts as success; Canceled and every other value are
                // treated as failure by ToString and ThrowExceptionIfError.
                return this.result == ResultType.Completed; 
            }
        }
        
        /// <summary>
        /// Gets or sets the result of a service request.
        /// </summary>
        public ResultType Result
        {
            get { return this.result; }
            // The setter skips the constructor's checks, so a non-Completed result can be set on
            // an instance whose message or error code is null.
            set { this.result = value; }
        }
        
        /// <summary>
        /// Gets or sets the text of a message corresponding to an error. 
        /// </summary>
        public string Message
        {
            get { return this.message; }
            set { this.message = value; }
        }

        /// <summary>
        /// Gets or sets the error code corresponding to an error.
        /// </summary>
        public ErrorCode ErrorCode
        {
            get { return this.errorCode; }
            set { this.errorCode = value; }
        }

        /// <summary>
        /// Only these three fields are data members, so they alone carry the state across the wire
        /// under the names result, message and errorCode. Deserialization fills them without
        /// running the constructors, so the constructor's null checks do not apply there.
        /// </summary>
        [DataMember(Name = "result")]
        private ResultType result;

        [DataMember(Name = "message")]
        private string message;

        [DataMember(Name = "errorCode")]
        private ErrorCode errorCode;


        #region Constructers

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceResult"/> class.
        /// </summary>
        public ServiceResult() : this(ResultType.Completed, String.Empty, null) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceResult"/> class.
        /// </summary>
        public ServiceResult(Exception exp, ErrorCode errorCode)
            : this(ResultType.Canceled, (exp != null) ? exp.Message : String.Empty, errorCode) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceResult"/> class.
        /// </summary>
        public ServiceResult(ChronusException exp)
            : this(ResultType.Canceled, exp != null ? exp.Message : String.Empty, exp != null ? exp.ErrorCode : null) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceResult"/> class.
        /// </summary>
        public ServiceResult(ResultType result, string messageText, ErrorCode errorCode)
        {
            // The result is stored first, and the null checks below apply only to failures, which
            // is why the parameterless constructor can pass a null error code together with
            // Completed.
            this.result = result;
            if (result != ResultType.Completed)
            {
                if (messageText == null)
                {
                    // A failed result must have text for ToString and for the thrown exceptions;
                    // an empty string is accepted.
                    throw new ArgumentNullException("messageText");
                }
                if (errorCode == null)
                {
                    // This check also rejects a null ChronusException passed to the
                    // exception-based constructor, since that yields a null error code together
                    // with Canceled.
                    throw new ArgumentNullException("errorCode");
                }
            }

            this.message = messageText;
            this.errorCode = errorCode;
        }

        #endregion

        #region Factory method

        /// <summary>
        /// Returns an instance of the <see cref="ServiceResult"/> class for error.
        /// </summary>
        public static ServiceResult Error(Exception exp, ErrorCode errorCode)
        {
            // Produces a Canceled result whose message is the exception's Message. A null
            // exception gives an empty message, but a null errorCode throws ArgumentNullException
            // from the main constructor.
            return new ServiceResult(exp, errorCode);
        }
        
        /// <summary>
        /// Returns an instance of the <see cref="ServiceResult"/> class for error.
        /// </summary>
        public static ServiceResult Error(ChronusException exp)
        {
            // Takes both the message and the error code from the ChronusException itself.
            return new ServiceResult(exp);
        }

        /// <summary>
        /// Returns an instance of the <see cref="ServiceResult"/> class for error.
        /// </summary>
        public static ServiceResult Error(ErrorCode errorCode, string format, params object[] args)
        {
            if (errorCode == null)
            {
                throw new ArgumentNullException("errorCode");
            }
            if (String.IsNullOrEmpty(format))
            {
                // An empty format is rejected with ArgumentNullException, not ArgumentException,
                // the same type used for a null one.
                throw new ArgumentNullException("format");
            }
            if (args == null)
            {
                // Passing null explicitly for the params array is rejected; calling with no extra
                // arguments gives an empty array and passes.
                throw new ArgumentNullException("args");
            }
            // Formats with the current culture, e.g. format "{0} of {1} failed" with args 3 and 5
            // gives "3 of 5 failed"; the result is always Canceled.
            return new ServiceResult(ResultType.Canceled, String.Format(CultureInfo.CurrentCulture, format, args), errorCode);
        }

        /// <summary>
        /// Returns an instance of the <see cref="ServiceResult"/> class for canceled.
        /// </summary>
        public static ServiceResult Canceled(ErrorCode errorCode, string format, params object[] args)
        {
            // Canceled is an alias of Error, with the same checks and the same Canceled result.
            return ServiceResult.Error(errorCode, format, args);
        }
        #endregion

        /// <summary>
        /// Returns a String that represents the current Object.
        /// </summary>
        public override string ToString()
        {
            // A success prints only the result name, e.g. "Completed". A failure prints the code
            // and the message, e.g. "[code] text", with the error code's own ToString inside the
            // brackets.
            if (this.Succeeded == true)
            {
                return this.result.ToString();
            }
            
            return String.Format(CultureInfo.CurrentCulture,"[{0}] {1}", this.errorCode.ToString(), this.message);
        }
        
        /// <summary>
        /// Contract: To be greater implementation of throwing exception.
        /// </summary>
        protected virtual void ThrowExceptionIfErrorOverride(IUrpCreator urpCreator)
        {
        }
        /// <summary>
        /// Contract: To be greater implementation of throwing exception.
        /// </summary>
        protected virtual void ThrowExceptionIfErrorOverride()
        {
        }

        /// <summary>
        /// Check the result of the service request.
        /// </summary>
        public virtual void ThrowExceptionIfError(IUrpCreator urpCreator = null)
        {
            // A success returns here without consulting the hooks or the error code.
            if (Succeeded == true)
            {
                return;
            }

            // Exactly one of the two hooks runs, chosen by whether a URP creator was given. A
            // subclass can throw from there to take over; otherwise the switch below runs.
            if (urpCreator != null)
            {
                ThrowExceptionIfErrorOverride(urpCreator);
            }
            else 
            {
                ThrowExceptionIfErrorOverride();
            }

            // Each SubCategory selects a lookup table in ErrorCodeToExceptionMapping, and a
            // matching entry is invoked with the code and message. If that entry returns without
            // throwing, or no entry matches, control falls through to the closing
            // ServiceException.
            switch (this.errorCode.SubCategory)
            {
                case ErrorCodeSubCategory.FileSync:
                    // FileSync codes that match nothing return from the helper and fall through to
                    // the ServiceException below.
                    ThrowExceptionIfErrorOfFileSync();
                    break;
                case ErrorCodeSubCategory.BrowseService:
                    if (ErrorCodeToExceptionMapping.BrowseServiceExceptionDictionary.ContainsKey(errorCode))
                    {
                        ErrorCodeToExceptionMapping.BrowseServiceExceptionDictionary[errorCode](errorCode, this.message);
                    }
                    break;
                case ErrorCodeSubCategory.Security:
                    if (ErrorCodeToExceptionMapping.SecurityExceptionDictionary.ContainsKey(errorCode))
                    {
                        ErrorCodeToExceptionMapping.SecurityExceptionDictionary[errorCode](errorCode, this.message);
                    }
                    break;
                case ErrorCodeSubCategory.RevisionService:
                    if (ErrorCodeToExceptionMapping.RevisionServiceExceptionDictionary.ContainsKey(errorCode))
                    {
                        ErrorCodeToExceptionMapping.RevisionServiceExceptionDictionary[errorCode](errorCode, this.message);
                    }
                    else
                    {
                        // Codes missing from the revision table go to the commit helper, which
                        // always throws, so this case never reaches the final throw.
                        ThrowExceptionIfErrorOfCommit(urpCreator);
                    }
                    break;
                case ErrorCodeSubCategory.Validation:
                    if (ErrorCodeToExceptionMapping.ValidationExceptionDictionary.ContainsKey(errorCode))
                    {
                        ErrorCodeToExceptionMapping.ValidationExceptionDictionary[errorCode](errorCode, this.message);
                    }
                    break;
                case ErrorCodeSubCategory.ServerAccessLib:
                    if (ErrorCodeToExceptionMapping.ServerAccessLibExceptionDictionary.ContainsKey(errorCode))
                    {
                        ErrorCodeToExceptionMapping.ServerAccessLibExceptionDictionary[errorCode](errorCode, this.message);
                    }
                    break;
                case ErrorCodeSubCategory.ServerManager:
                    if (ErrorCodeToExceptionMapping.ServerManagerExceptionDictionary.ContainsKey(errorCode))
                    {
                        ErrorCodeToExceptionMapping.ServerManagerExceptionDictionary[errorCode](errorCode, this.message);
                    }
                    break;
                case ErrorCodeSubCategory.ProjectManagementService:
                    if (ErrorCodeToExceptionMapping.ProjectManagementServiceExceptionDictionary.ContainsKey(errorCode))
                    {
                        ErrorCodeToExceptionMapping.ProjectManagementServiceExceptionDictionary[errorCode](errorCode, this.message);
                    }
                    break;
                case ErrorCodeSubCategory.ServerServiceRevisionService:
                    if (ErrorCodeToExceptionMapping.ServerServiceRevisionServiceExceptionDictionary.ContainsKey(errorCode))
                    {
                        ErrorCodeToExceptionMapping.ServerServiceRevisionServiceExceptionDictionary[errorCode](errorCode, this.message);
                    }
                    break;
                case ErrorCodeSubCategory.RemoteFileManagementService:
                    if (ErrorCodeToExceptionMapping.ProjectManagementServiceExceptionDictionary.ContainsKey(errorCode))
                    {
                        ErrorCodeToExceptionMapping.ProjectManagementServiceExceptionDictionary[errorCode](errorCode, this.message);
                    }
                    break;
                // Sub-categories not listed here get no specific exception and end in the generic
                // ServiceException.
                default:
                    // Do nothing.
                    break;
            }
            // Reached by every failure not thrown above, so a failed result never returns normally
            // from this method.
            throw new ServiceException(this.errorCode, this.message);
        }

        private delegate void CreateException(ErrorCode errCode, string message);

        private void ThrowExceptionIfErrorOfFileSync()
        {
            // Each known FileSync code maps to one exception type, tested in this order, and the
            // first match throws.
            if (this.errorCode.Equals(ErrorCodeDetailServerServiceFileSyncService.ReceiveCancel))
            {
                throw new FileSync.FileSyncCancelException(this.ErrorCode, this.message);
            }
            if (this.errorCode.Equals(ErrorCodeDetailServerInternalFileSyncService.FILESYNC_DUPLICATED_ROOTPATH))
            {
                throw new FileSync.FileSyncDuplicateKeyException(this.ErrorCode, this.message);
            }
            if (this.errorCode.Equals(ErrorCodeDetailServerInternalFileSyncService.FILESYNC_ADAPTER_INTERNAL))
            {
                // The adapter-internal code maps to the base ChronusException rather than to a
                // FileSync-specific type.
                throw new ChronusException(this.ErrorCode, this.message);
            }
            if (this.errorCode.Equals(ErrorCodeDetailServerInternalFileSyncService.FILESYNC_BUSY_STATE))
            {
                throw new FileSync.FileSyncServiceBusyException(this.ErrorCode, this.message);
            }
            // Both an unregistered sync ID and missing data are reported as not found.
            if (this.errorCode.Equals(ErrorCodeDetailServerInternalFileSyncService.FILESYNC_SYNCID_NOT_REGISTERED) ||
                this.errorCode.Equals(ErrorCodeDetailServerInternalFileSyncService.FILESYNC_DATA_NOTFOUND))
            {
                throw new FileSync.FileSyncNotFoundException(this.ErrorCode, this.message);
            }
            if (this.errorCode.Equals(ErrorCodeDetailServerInternalFileSyncService.FILESYNC_REQUESTHANDLER_INTERNAL))
            {
                throw new FileSync.FileSyncNotSupportedException(this.ErrorCode, this.message);
            }
            if (this.errorCode.Equals(ErrorCodeDetailServerInternalFileSyncService.FILESYNC_OUT_OF_RANGE_FOR_MAX_SYNCPROJECT))
            {
                throw new OutOfRangeException(this.ErrorCode, this.message);
            }
            if (this.errorCode.Equals(ErrorCodeDetailServerInternalFileSyncService.FileSyncAccessViolation))
            {
                throw new AccessViolationException(this.ErrorCode, this.message);            
            }
        }

        private void ThrowExceptionIfErrorOfCommit(IUrpCreator urpCreator)
        {
            // The lock-related codes carry an encoded cause in the message, and Decode turns it
            // back into a message and a list of relative paths.
            if (this.errorCode.Equals(ErrorCodeDetailServerInternalRevisionService.NotLocked))
            {
                var cause = CommitFailureCauseByLock.Decode(this.message);

                // When decoding gives null, or no creator was given, the branch falls through to
                // the generic RevisionServiceException below.
                if (cause != null && urpCreator != null)
                {
                    // The exception turns the paths into URPs with urpCreator as it is built, so it
                    // is thrown only when a creator was given.
                    throw new NotLockedException(errorCode, cause.Message, cause.Paths.Select(x => urpCreator.CreateUrp(x.RelativePath)));
                }
            }
            else if (this.errorCode.Equals(ErrorCodeDetailServerInternalRevisionService.AlreadyLocked))
            {
                var cause = CommitFailureCauseByLock.Decode(this.message);

                if (cause != null && urpCreator != null)
                {
                    throw new AlreadyLockedException(errorCode, cause.Message, cause.Paths.Select(x => urpCreator.CreateUrp(x.RelativePath)));
                }
            }
            else if (this.errorCode.Equals(ErrorCodeDetailServerInternalRevisionService.NotSupportedVersions))
            {
                // Not-supported versions uses the same cause encoding and the same fallback as the
                // two lock codes.
                var cause = CommitFailureCauseByLock.Decode(this.message);

                if (cause != null && urpCreator != null)
                {
                    throw new NotSupportedVersionException(errorCode, cause.Message, cause.Paths.Select(x => urpCreator.CreateUrp(x.RelativePath)));
                }
            }
            else if (this.errorCode.Equals(ErrorCodeDetailServerInternalRevisionService.TimeoutWaitingForCommit))
            {
                // Timeout and change-set mismatch throw directly, without decoding the message or
                // needing a creator.
                throw new TimeoutException(this.ErrorCode, this.Message);
            }
            else if (this.errorCode.Equals(ErrorCodeDetailServerInternalRevisionService.ChangeSetIdMismatchInNormalizedDB))
            {
                throw new RevisionServiceException(this.ErrorCode, this.Message);
            }

            // Irrespectively of the contents of ErrorCode.SubCategory, when the above conditional branch cannot be handled, 
            // it is handled as an unexpected exception of server in other cases.
            Welbetor.IA.daltaRix.ChronusENG.Log.LoggerManager.Instance.GetLoggerByObject(this).Info("ThrowExceptionIfErrorOfInternalRevisionService {0}", this.ToString());

            // The prefix marks the message, e.g. a message "x" becomes "unhandled commit error,
            // x"; the result's ToString was logged at Info level just before.
            throw new RevisionServiceException(this.ErrorCode, "unhandled commit error, " + this.Message);
        }
    }
}
