/*
 * Translates failures from WCF, file I/O, the database layer and SharpSvn into the application's
 * own exception types, each carrying an error code. Every Handle method ends by throwing, so a
 * catch block that calls one never continues past that call. The ThrowExceptionIf methods throw
 * only when one specific Subversion condition matches and otherwise return. Within this class,
 * warnings are logged only by the fallback branches for unrecognised errors, while the SVN path
 * also logs its codes at debug level on every call.
 */
using System;
using System.Linq;

using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Converter;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.CLI;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.CLI.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.CLI.Util;
namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    //[例外の処理方針の致命的エラー内容]
    //1.ペルシステンス層から発生する例外
    //２．分析サーバから発生する例外
    //３．アカウント情報が壊れている場合、それに関連する場合
    //４．アl―プルが格納されているSVNリポジトリが破損している場合
    //５．ロール情報が壊れている場合、それに関連する場合
    //６．アクセススコープ判断が正しく行われていない場合、それに関連する場合

    //[例外の処理方針の内容]
    //その他
    public static class ExceptionHandler
    {
        /// <summary>
        /// The logger is looked up on every call, keyed by this class's name.
        /// </summary>
        private static ILogger GetLogger()
        {
            return LoggerManager.Instance.GetLogger(typeof(ExceptionHandler).Name);
        }

        /// <summary>
        /// Handles a transport error.
        /// These are errors from the Window Communication
        /// Foundation that have to do with the network layer, like
        /// timeouts, serialization problems, not being able to resolve
        /// the address, dropped connections, and any exception thrown that
        /// is not a FaultException.
        /// 
        /// 流れ着てきた例外分岐でハンドリングする
        /// </summary>
        /// <param name="exception">発生した例外</param>
        public static void HandleWCFException(Exception exception)
        {
            // 例外が発生していない場合、処理を継続することができない
            // 
            if (exception == null)
            {
                throw new ArgumentNullException("exception");
            }

            // A disposed object is rethrown as an ObjectDisposedException that wraps the original,
            // without any error code.
            if (exception is System.ObjectDisposedException)
            {
                throw new ObjectDisposedException(exception.Message, exception);
            }

            if (exception is System.TimeoutException)
            {
                throw new TimeoutException(ErrorCodeDetailServerAccessLib.Timeout, exception.Message, exception);
            }

            // Checks run in order and the first match wins. The endpoint and security types below
            // derive from System.ServiceModel.CommunicationException, so they must be tested
            // before the general check further down or they would all be reported as
            // CommunicationError.
            if (exception is System.ServiceModel.EndpointNotFoundException)
            {
                throw new EndPointNotFoundException(ErrorCodeDetailServerAccessLib.EndpointNotFound, exception.Message, exception);
            }

            if (
                exception is System.ServiceModel.Security.SecurityAccessDeniedException ||
                exception is System.ServiceModel.Security.SecurityNegotiationException ||
                exception is System.ServiceModel.Security.MessageSecurityException)
            {
                throw new SecurityAccessDeniedException(ErrorCodeDetailServerAccessLib.AccessDenied, exception.Message, exception);
            }

            // Any remaining CommunicationException becomes CommunicationError, including
            // subclasses not tested above such as FaultException.
            if (exception is System.ServiceModel.CommunicationException)
            {
                throw new CommunicationException(ErrorCodeDetailServerAccessLib.CommunicationError, exception.Message, exception);
            }


            // Only exceptions outside every family above are logged before being wrapped as
            // Unhandle; an InvalidOperationException, for example, takes this path.
            GetLogger().Warn("HandleWCFException exception={0} {1}", exception.GetType().Name, exception.ToString());

            throw new ServiceException(ErrorCodeDetailServerAccessLib.Unhandle, exception.Message, exception);
        }

        public static void HandleIOException(SystemException exception)
        {
            if (exception == null)
            {
                throw new ArgumentNullException("exception");
            }

            // Subclasses such as FileNotFoundException and DirectoryNotFoundException also derive
            // from IOException and so map to IoError.
            if (exception is System.IO.IOException)
            {
                throw new ServiceException(ErrorCodeDetailServerAccessLib.IoError, exception.Message, exception);
            }

            if (exception is System.UnauthorizedAccessException)
            {
                throw new ServiceException(ErrorCodeDetailServerAccessLib.UnauthorizedAccess, exception.Message, exception);
            }

            // Any other SystemException, such as an ArgumentException, is logged and wrapped as
            // Unhandle.
            GetLogger().Warn("HandleIOException exception={0} {1}", exception.GetType().Name, exception.ToString());          

            throw new ServiceException(ErrorCodeDetailServerAccessLib.Unhandle, exception.Message, exception);
        }


        /// <summary>
        /// Handles a persistence exceptions.
        /// These are errors from the persistence layer such as Database insert fault.
        /// </summary>
        /// <param name="exception">発生した例外</param>
        public static void HandlePersistenceException(Exception exception, System.Data.IDbCommand dbCommand)
        {
            string sqlMessage = string.Empty;
            // A null command and an empty command text both yield the literal message "SQLCommand
            // = Null". Otherwise the text is embedded as is, so "SELECT 1" gives "SQLCommand =
            // SELECT 1".
            if (dbCommand == null || string.IsNullOrEmpty(dbCommand.CommandText))
            {
                sqlMessage = "SQLCommand = Null";
            }
            else
            {
                sqlMessage = string.Format(System.Globalization.CultureInfo.InvariantCulture, "SQLCommand = {0}", dbCommand.CommandText);
            }

            // The given exception becomes the inner exception as passed, and the error code is
            // always PersistenceError/DatabaseError whatever the cause.
            throw
                new Persistence.PersistenceException(
                    new ErrorCode(ErrorCodeSubCategory.PersistenceError, ErrorCodeDetailCommon.DatabaseError), sqlMessage, exception);

        }

        /// <summary>
        /// Handles a persistence exceptions.
        /// These are errors from the persistence layer such as Database insert fault.
        /// </summary>
        /// <param name="exception">発生した例外</param>
        public static void HandlePersistenceException(Exception exception, string commandText)
        {
            string sqlMessage = string.Empty;
            // Same message rule as the IDbCommand overload: null or empty text gives "SQLCommand =
            // Null".
            if (string.IsNullOrEmpty(commandText))
            {
                sqlMessage = "SQLCommand = Null";
            }
            else
            {
                sqlMessage = string.Format(System.Globalization.CultureInfo.InvariantCulture, "SQLCommand = {0}", commandText);
            }

            throw
                new Persistence.PersistenceException(
                    new ErrorCode(ErrorCodeSubCategory.PersistenceError, ErrorCodeDetailCommon.DatabaseError), sqlMessage, exception);

        }
        
        public static void HandlePersistenceException(Exception exception)
        {
            // Passing string.Empty makes the message "SQLCommand = Null".
            HandlePersistenceException(exception, string.Empty);
        }

        /// <summary>
        /// リビジョン関連の例外処理を行います。
        /// </summary>
        /// <param name="exception">発生した例外。</param>
        internal static void HandleSVNException(SharpSvn.SvnException exception)
        {
            if (exception == null)
            {
                throw new ArgumentNullException("exception");
            }

            // Both codes are logged at debug level on every call, before any branch is chosen.
            GetLogger().Debug("exception={0} SvnErrorCode={1}", exception.GetType().Name, exception.SvnErrorCode);

            // The error code is built once up front because the restored General path and the
            // final fallback both throw with it.
            ErrorCode ec = exception.CreateErrorCode();
            string type = string.Empty;
            // These starting values are handed by reference to GetErrorFromMessage.
            ExceptionTypeCodeCLI typeCode = ExceptionTypeCodeCLI.GENERAL_SVN;

            //arachnoidの例外が帰ってきてチェックします。
            if (exception.SubversionErrorCode == ExceptionHandlerCLI.REVISION_WCF_ERROR_CODE
                && exception.RootCause != null)
            {
                // When the error carries the revision-service code and has a root cause, the root
                // cause's message is parsed for a type code. Because of the else, the disk-full
                // test is then skipped; if parsing fails, control goes straight to the switch
                // below.
                if (ExceptionHandlerCLI.GetErrorFromMessage(ref type, ref typeCode, exception.RootCause.Message))
                {
                    // Throws for each type code it lists. For any other value it returns, and the
                    // switch below still decides the outcome.
                    ThrowExceptionByRestoringFromTypeCode(exception, ec, typeCode);
                }
            }            
            else if (exception is SharpSvn.SvnDiskFullException) 
            {
                throw new RevisionServiceException(ErrorCodeDetailServerServiceRevisionService.DiskFull, "The disk is full.", exception);
            }

            // Every branch of this switch throws, so this method never returns normally.
            switch (exception.SvnErrorCode)
            {
                // A repository UUID mismatch and the SQLite errors below both surface as
                // ProjectCacheMismatchException, but with different detail codes.
                case SharpSvn.SvnErrorCode.SVN_ERR_RA_UUID_MISMATCH:
                    throw new ProjectCacheMismatchException(ErrorCodeDetailServerAccessLib.ProjectCacheMismatch, exception.Message, exception);

                case SharpSvn.SvnErrorCode.SVN_ERR_SQLITE_ERROR:
                case SharpSvn.SvnErrorCode.SVN_ERR_SQLITE_READONLY :
                case SharpSvn.SvnErrorCode.SVN_ERR_SQLITE_UNSUPPORTED_SCHEMA:
                case SharpSvn.SvnErrorCode.SVN_ERR_SQLITE_RESETTING_FOR_ROLLBACK:
                case SharpSvn.SvnErrorCode.SVN_ERR_SQLITE_CONSTRAINT:
                    // The message names the code, e.g. "Sqlite error(Subversion). SvnErrorCode =
                    // SVN_ERR_SQLITE_ERROR".
                    throw new ProjectCacheMismatchException(ErrorCodeDetailServerAccessLib.SvnSqliteError,
                        string.Format(System.Globalization.CultureInfo.InvariantCulture, "Sqlite error(Subversion). SvnErrorCode = {0}", exception.SvnErrorCode),
                        exception);

                // Working-copy out-of-date, schedule and conflict errors, filesystem not-found,
                // already-exists, conflict and out-of-date transaction errors, and unversioned
                // resources are all reported as one ConflictDiscovered error.
                case SharpSvn.SvnErrorCode.SVN_ERR_WC_NOT_UP_TO_DATE:
                case SharpSvn.SvnErrorCode.SVN_ERR_WC_SCHEDULE_CONFLICT:
                case SharpSvn.SvnErrorCode.SVN_ERR_WC_FOUND_CONFLICT:
                case SharpSvn.SvnErrorCode.SVN_ERR_WC_INVALID_SCHEDULE:
                case SharpSvn.SvnErrorCode.SVN_ERR_WC_CONFLICT_RESOLVER_FAILURE:
                    case SharpSvn.SvnErrorCode.SVN_ERR_FS_NOT_FOUND:
                    case SharpSvn.SvnErrorCode.SVN_ERR_FS_ALREADY_EXISTS:
                    case SharpSvn.SvnErrorCode.SVN_ERR_FS_CONFLICT:
                    case SharpSvn.SvnErrorCode.SVN_ERR_FS_TXN_OUT_OF_DATE:
                    case SharpSvn.SvnErrorCode.SVN_ERR_UNVERSIONED_RESOURCE:

                        throw new ConflictException(ErrorCodeDetailServerServiceRevisionService.ConflictDiscovered, exception.Message, exception);

                default:
                    //SvnErrorCodeからリビジョンサービスのSvnErrorCodeに変換したものでしかcommitやupdateを判断できないため、変換してチェック
                    if ((int)exception.SvnErrorCode == RevisionServiceErrorCodeCLI.NOT_FOUND_REPOSITORY.Value)
                    {
                        throw new ServiceException(ErrorCodeDetailServerAccessLib.ProjectIsNotFound, "Project is not found.", exception);
                    }
                    else if ((int)exception.SvnErrorCode == RevisionServiceErrorCodeCLI.REPOSITORY_MISSMATCH.Value)
                    {
                        throw new ProjectCacheMismatchException(ErrorCodeDetailServerAccessLib.ProjectCacheMismatch, "Project ID does not match expected ID.", exception);
                    }

                    // Only codes that reach this point unmatched are logged as warnings; they are
                    // then thrown with the error code built from the exception.
                    GetLogger().Warn("HandleSVNException exception={0} SvnErrorCode={1} {2}", exception.GetType().Name, exception.SvnErrorCode, exception.ToString());

                    throw new RevisionServiceException(ec, "Revision service fatal error", exception);
            }
        }

        /// <summary>
        /// Returns normally for any code other than SVN_ERR_FS_NOT_FOUND. The thrown error code
        /// comes from the exception itself rather than from a fixed detail value.
        /// </summary>
        public static void ThrowExceptionIfTargetDoesNotExistInRepository(SharpSvn.SvnException ex)
        {
            //指定対象がリポジトリ上存在しない場合の例外処理
            if (ex.SvnErrorCode == SharpSvn.SvnErrorCode.SVN_ERR_FS_NOT_FOUND)
            {
                throw new RevisionServiceException(ex.CreateErrorCode(), ex.Message, ex);
            }
        }

        public static void ThrowExceptionIfTargetDoesNotExistInRepositoryForSvnLog(SharpSvn.SvnException ex)
        {
            // Both the file-system exception type and the not-found code must match. The
            // NotFoundException thrown here carries no inner exception.
            if (ex is SharpSvn.SvnFileSystemException && ex.SvnErrorCode == SharpSvn.SvnErrorCode.SVN_ERR_FS_NOT_FOUND)
            {
                throw new NotFoundException(ErrorCodeDetailServerServiceRevisionService.TargetDoesNotExistInLatestChangeSet, "Target does not exist in latest ChangeSet.");
            }

            // Checked only when the first test did not throw; if this test also fails, the method
            // returns.
            if (ex.IsClientUnrelatedResourcesError())
            {
                throw new NotFoundInSpecifiedRangeException(ErrorCodeDetailServerServiceRevisionService.TargetIsNotFoundInSpecifiedRange, "Unable to find the target's repository location in specified range.");
            }
        }

        public static void ThrowExceptionIfNoSuchRevision(SharpSvn.SvnException ex)
        {
            // Only a missing revision throws; every other code returns to the caller.
            if (ex.SvnErrorCode == SharpSvn.SvnErrorCode.SVN_ERR_FS_NO_SUCH_REVISION)
            {
                throw new NotFoundException(ErrorCodeDetailServerServiceRevisionService.ChangeSetIdIsNotFound, ex.Message, ex);
            }
        }

        private static void ThrowExceptionByRestoringFromTypeCode(SharpSvn.SvnException exception, ErrorCode errorCode, ExceptionTypeCodeCLI typeCode)
        {
            // Every restored exception keeps the original SVN message.
            string msg = exception.Message;

            // GENERAL_SVN and General share one branch that uses the prepared error code. Any
            // other type code falls out of the switch without throwing, and HandleSVNException
            // then continues to its own switch.
            switch (typeCode)
            {
                case ExceptionTypeCodeCLI.Timeout:
                    throw new TimeoutException(ErrorCodeDetailServerAccessLib.Timeout, msg, exception);
                case ExceptionTypeCodeCLI.EndPointNotFound:
                    throw new EndPointNotFoundException(ErrorCodeDetailServerAccessLib.EndpointNotFound, msg, exception);
                case ExceptionTypeCodeCLI.SecurityAccessDenied:
                    throw new SecurityAccessDeniedException(ErrorCodeDetailServerAccessLib.AccessDenied, msg, exception);
                case ExceptionTypeCodeCLI.Communication:
                    throw new CommunicationException(ErrorCodeDetailServerAccessLib.CommunicationError, msg, exception);
                case ExceptionTypeCodeCLI.GENERAL_SVN:
                case ExceptionTypeCodeCLI.General:
                    throw new RevisionServiceException(errorCode, "Revision service fatal error", exception);
            }
        }
        
        /// <summary>
        /// コミット時のフックで発生した例外を処理します。
        /// </summary>
        internal static void HandleSVNHookException(SharpSvn.SvnRepositoryHookException exception, Urp_.IUrpCreator urpCreator)
        {
            if (exception == null)
            {
                throw new ArgumentNullException("exception");
            }

            // The hook failure is decoded into a ServiceResult. A null result means the cause was
            // not recognised, and it is reported as a General error.
            ServiceResult result = CommitFailureCause.Decode(exception);
            if (result == null)
            {
                throw new RevisionServiceException(ErrorCodeDetailServerServiceRevisionService.General, "commit error by unknown reason", exception);
            }

            // This may throw the decoded error. If it returns, the failure is logged and thrown as
            // an unhandled General revision error.
            result.ThrowExceptionIfError(urpCreator);

            GetLogger().Warn("HandleSVNHookException exception={0} SvnErrorCode={1} {2}", exception.GetType().Name, exception.SvnErrorCode, exception.ToString());

            throw new RevisionServiceException(ErrorCodeDetailServerServiceRevisionService.General, "unhandled commit error", exception);
        }
    }
}
