/*
 * Turns error codes into typed exceptions for several server-side sources. Each private factory
 * method throws one exception type built from an error code and a message. Eight static
 * dictionaries pair known error codes with one of those factories through the CreateException
 * delegate, so looking up a code in a table and invoking the stored delegate throws the mapped
 * exception; no stored delegate returns normally. Many codes share one factory, so the thrown type
 * groups related codes. Most factories hand the code to the exception's constructor, while the
 * argument factory folds it into the message text and the details factory passes it on only when
 * its fallback path runs. The tables hold the factories only as delegates, so the order in which
 * the methods are declared does not matter.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// Every member is static, so the C# type initializer builds all eight tables in one pass the
    /// first time the class is touched. Each table is filled by a collection initializer, which
    /// calls Dictionary.Add once per entry. If two entries in one table have keys that ErrorCode
    /// treats as equal, Add throws ArgumentException, which surfaces as
    /// TypeInitializationException, and after that no table in the class can be used. The same code
    /// may appear in different tables without conflict. CreateException returns void, so the
    /// compiler treats code after an invocation as reachable even though every factory here throws.
    /// </summary>
    internal static class ErrorCodeToExceptionMapping
    {
        /// <summary>
        /// Raises an exception for the provided error code and error message.
        /// </summary>
        /// <param name="errCode">The error code which shows in exception.</param>
        /// <param name="message">The error message which shows in exception.</param>
        internal delegate void CreateException(ErrorCode errCode, string message);

        #region ACS Methods

        /// <summary>
        /// Raises a AccessViolationException with provided error code and error message.
        /// </summary>
        /// <param name="errCode">The error code which shows in exception.</param>
        /// <param name="message">The error message which shows in exception.</param>
        private static void CreateAccessViolationException(ErrorCode errCode, string message)
        {
            // Every access-violation code in SecurityExceptionDictionary maps here. Those codes
            // differ only in the object and action refused, so the thrown type alone does not tell
            // them apart; only the error code passed in does. Name lookup searches this namespace
            // and each enclosing one before the file-level using System directive. A same-named
            // type declared in one of those namespaces is therefore the one constructed here,
            // ahead of System's type of that name.
            throw new AccessViolationException(errCode, message);
        }

        /// <summary>
        /// Raises a LoginUserDeletedException with provided error code and error message.
        /// </summary>
        /// <param name="errCode">The error code which shows in exception.</param>
        /// <param name="message">The error message which shows in exception.</param>
        private static void CreateLoginUserDeletedException(ErrorCode errCode, string message)
        {
            // Reached only through the LoginUserDeleted entry of SecurityExceptionDictionary,
            // which is the one security code that does not map to the access-violation factory. A
            // deleted login can therefore be caught separately from a refused operation.
            throw new LoginUserDeletedException(errCode, message);
        }

        /// <summary>
        /// Raises a InvalidDataWithDetailsException with provided error code and error message.
        /// </summary>
        /// <param name="errCode">The error code which shows in exception.</param>
        /// <param name="message">The error message which shows in exception.</param>
        private static void CreateInvalidDataWithDetailsException(ErrorCode errCode, string message)
        {
            // The try block exists to intercept a failure while the exception object is being
            // built. Constructing InvalidDataWithDetailsException is the only step in the block
            // that can fail with a different exception, and the two catches below decide what
            // escapes. Every key that maps to this factory comes from
            // ValidationExceptionDictionary.
            try
            {
                // Only the message is handed to this constructor; errCode is not. Unlike the other
                // factories, the error code reaches an exception only on the fallback path below.
                throw new InvalidDataWithDetailsException(message);
            }
            catch (InvalidDataWithDetailsException)
            {
                // A bare throw rethrows the same object with its stack trace intact, so the
                // intended exception leaves the method unchanged. This clause has to come before
                // the general one. Without it, the Exception clause would also catch the intended
                // exception and replace it with an InvalidDataException. A subclass thrown by the
                // constructor is let through here as well.
                throw;
            }
            catch (Exception e)
            {
                // This is the fallback when building the details exception fails for any other
                // reason. For example, if the constructor threw an ArgumentException with the
                // message "x", the caller would instead receive InvalidDataException(errCode, "x",
                // thatException). That keeps the error code and passes the original failure as the
                // third argument, even though the intended type could not be built.
                throw new InvalidDataException(errCode, e.Message, e);
            }
        }

        /// <summary>
        /// Raises a InvalidDataException with provided error code and error message.
        /// </summary>
        /// <param name="errCode">The error code which shows in exception.</param>
        /// <param name="message">The error message which shows in exception.</param>
        private static void CreateInvalidDataException(ErrorCode errCode, string message)
        {
            // Shared by ProjectManagementServiceExceptionDictionary (invalid project name, invalid
            // project comment, inconsistent access scope configuration) and by many
            // duplicate-name, cannot-delete and cannot-add codes in ValidationExceptionDictionary.
            // The details factory also falls back to this type. The stack trace of the thrown
            // exception starts inside this method, not at the code that did the lookup.
            throw new InvalidDataException(errCode, message);
        }

        /// <summary>
        /// Raises a NotFoundException with provided error code and error message.
        /// </summary>
        /// <param name="errCode">The error code which shows in exception.</param>
        /// <param name="message">The error message which shows in exception.</param>
        private static void CreateNotFoundException(ErrorCode errCode, string message)
        {
            // Shared by three tables. It takes every entry in BrowseServiceExceptionDictionary,
            // the project-not-found and missing directory, file or location codes in
            // ProjectManagementServiceExceptionDictionary, and two codes in
            // ServerServiceRevisionServiceExceptionDictionary. TargetIsNotFoundInSpecifiedRange,
            // from that same revision table, maps to a separate factory instead.
            throw new NotFoundException(errCode, message);
        }

        /// <summary>
        /// Raises a OutOfRangeException with provided error code and error message.
        /// </summary>
        /// <param name="errCode">The error code which shows in exception.</param>
        /// <param name="message">The error message which shows in exception.</param>
        private static void CreateOutOfRangeException(ErrorCode errCode, string message)
        {
            // Used for count limits: the project-count maximums on create and import in the
            // project management table, and many MaximumNumber codes in the validation table.
            // Several other MaximumNumber codes in the validation table, such as
            // MaximumNumberOfModuleALFInFFCSV and MaximumNumberOfProfinetIOM, go to the details
            // factory instead. As a result, a limit breach can surface as either type depending on
            // the exact code.
            throw new OutOfRangeException(errCode, message);
        }

        /// <summary>
        /// Raises ServiceException with provided error code and error message.
        /// </summary>
        /// <param name="errCode">The error code which shows in exception.</param>
        /// <param name="message">The error message which shows in exception.</param>
        private static void CreateServiceException(ErrorCode errCode, string message)
        {
            // Reached from two tables: InvalidCIListId in the validation table and
            // ProjectIsNotFound in the ServerAccessLib table. ProjectIsNotFound is not routed to
            // the not-found factory, so a handler that catches only the not-found type will not
            // see it.
            throw new ServiceException(errCode, message);
        }

        #endregion

        #region ProjectMagegementService Methods
        /// <summary>
        /// Create a DuplicateNameException with specified error code and message.
        /// </summary>
        /// <param name="ec">The error code</param>
        /// <param name="msg">The message</param>
        private static void CreateDuplicateNameException( ErrorCode ec, string msg )
        {
            // Only ProjectManagementServiceExceptionDictionary uses this factory. It covers
            // duplicate project names on create, import and property changes, and target
            // directories that already exist on export, backup or archiving. Duplicate names found
            // by validation go to the invalid-data factories instead.
            throw new DuplicateNameException( ec, msg );
        }


        /// <summary>
        /// Create a VersionMismatchException with specified error code and message.
        /// </summary>
        /// <param name="ec">The error code</param>
        /// <param name="msg">The message</param>
        private static void CreateVersionMismatchException( ErrorCode ec, string msg )
        {
            // Mapped from three project management codes: the general VersionMismatch and the
            // version mismatches of restore and import files. An unsupported application version
            // found by validation maps to the separate NotSupportedVersionException factory.
            throw new VersionMismatchException( ec, msg );
        }

        /// <summary>
        /// Create a NotSupportedVersionException with specified error code and message.
        /// </summary>
        /// <param name="ec">The error code</param>
        /// <param name="msg">The message</param>
        private static void CreateNotSupportedVersionException( ErrorCode ec, string msg )
        {
            // Used only by ApplicationNotSupportedVersions in the validation table. The qualified
            // name is looked up starting from this namespace and moving outward, so it binds to
            // the nearest enclosing Revision that declares this exception.
            throw new Revision.NotSupportedVersionException( ec, msg );
        }

        /// <summary>
        /// Creates a UserCancelledException with specified error code and message.
        /// </summary>
        /// <param name="ec">The error code</param>
        /// <param name="msg">The message</param>
        private static void CreateUserCancelledException( ErrorCode ec, string msg )
        {
            // Every user-cancellation code in the project management table ends here: the general
            // UserCancellation plus the per-operation codes for create, delete, export, import,
            // backup and restore. ExportProjectServerServiceCancelled is not one of them; it maps
            // to the operation-cancelled factory, so user cancellation and other cancellation stay
            // distinguishable by type.
            throw new Project.UserCancelledException( ec, msg );
        }

        /// <summary>
        /// Creates an OperationCancelledException with specified error code and message.
        /// </summary>
        /// <param name="ec">The error code</param>
        /// <param name="msg">The message</param>
        private static void CreateOperationCancelledException( ErrorCode ec, string msg )
        {
            // Shared by a large group of project management codes. These include lock failures,
            // failed updates of the configuration and encryption files, and failed archive,
            // backup, restore, import, export, create and delete operations. They also include I/O
            // and access-right errors while copying or writing. Because so many codes share this
            // type, the error code passed in is the only thing that tells them apart. All of them
            // come from ProjectManagementServiceExceptionDictionary.
            throw new Project.OperationCancelledException( ec, msg );
        }


        /// <summary>
        /// Creates an AlreadyConnectedException with specified error code and message.
        /// </summary>
        /// <param name="ec">The error code</param>
        /// <param name="msg">The message</param>
        private static void CreateAlreadyConnectedException( ErrorCode ec, string msg )
        {
            // Mapped only from OtherAlreadyConnected in the project management table. No other
            // entry there uses this type, so catching it isolates exactly that condition.
            throw new Project.AlreadyConnectedException( ec, msg );
        }

        /// <summary>
        /// Creates a FileArchiverException with specified error code and message.
        /// </summary>
        /// <param name="ec">The error code</param>
        /// <param name="msg">The message</param>
        private static void CreateFileArchiverException( ErrorCode ec, string msg )
        {
            // The dotted path Util.File.FileArchiver is looked up outward from this namespace.
            // File is therefore a member of whichever enclosing Util declares it, not a file API
            // type.
            throw new Util.File.FileArchiver.FileArchiverException( ec, msg );
        }

        /// <summary>
        /// Creates an InvalidFileException with specified error code and message.
        /// </summary>
        /// <param name="ec">The error code</param>
        /// <param name="msg">The message</param>
        private static void CreateInvalidFileException( ErrorCode ec, string msg )
        {
            // Covers archive and meta files that are missing or malformed, and restore or import
            // sources of the wrong file type, all from the project management table. A missing
            // source directory for archiving and a missing restore directory map to not-found
            // instead.
            throw new Project.InvalidFileException( ec, msg );
        }
        #endregion

        #region ProjectExploreService Methods

        /// <summary>
        /// Creates a ProjectExploreServiceException with specified error code and message.
        /// </summary>
        /// <param name="ec">The error code</param>
        /// <param name="msg">The message</param>
        private static void CreateProjectExploreServiceException( ErrorCode ec, string msg )
        {
            // Used for UserNotAuthenticated in the project management table. An authentication
            // failure from that source therefore surfaces under the project explore exception
            // type.
            throw new Project.Explore.ProjectExploreServiceException( ec, msg );
        }

        /// <summary>
        /// Raises a DifferenceDetectedException with provided error code and error message.
        /// </summary>
        /// <param name="ec">The error code which shows in exception.</param>
        /// <param name="msg">The error message which shows in exception.</param>
        private static void CreateDifferenceDetectedException( ErrorCode ec, string msg )
        {
            // Mapped from two project management codes: a changed access scope tree and specified
            // files that are inconsistent with the database. AccessScopeConfAndTreeInconsistent,
            // despite its similar name, maps to the invalid-data factory.
            throw new Project.DifferenceDetectedException( ec, msg );
        }
        #endregion

        #region AdministrationService Methods

        /// <summary>
        /// Creates a AdministrationServiceException with specified error code and message.
        /// </summary>
        /// <param name="ec">The error code</param>
        /// <param name="msg">The message</param>
        private static void CreateAdministrationServiceException( ErrorCode ec, string msg )
        {
            // Takes the three database operation failures on access permission, user role and
            // access scope from the project management table. The project-not-found codes for
            // those same three areas map to not-found instead.
            throw new Project.AdministrationServiceException( ec, msg );
        }

        #endregion

        #region DatabaseRevionUp Exceptions

        /// <summary>
        /// Creates a InvalidDatabaseException with specified error code and message.
        /// </summary>
        /// <param name="ec">The error code</param>
        /// <param name="msg">The message</param>
        private static void CreateInvalidDatabaseException( ErrorCode ec, string msg )
        {
            // Mapped from the database load failure and from two server system configuration
            // failures: creating the configuration directory, and insufficient access rights to
            // the database location. Other problems with that location map elsewhere: a missing
            // location goes to not-found, and a null or empty one goes to the argument factory.
            throw new Project.InvalidDatabaseException( ec, msg );
        }

        /// <summary>
        /// Creates a DatabaseRevisionUpException with specified error code and message.
        /// </summary>
        /// <param name="ec">The error code</param>
        /// <param name="msg">The message</param>
        private static void CreateDatabaseRevisionUpException( ErrorCode ec, string msg )
        {
            // Collects the decryption failure during revision-up and all nine
            // ErrorCodeRevisionUpTool codes, which sit in
            // ProjectManagementServiceExceptionDictionary although they come from a different code
            // class. The project management codes DatabaseRevisionUpRequired and
            // UnknownDatabaseRevision go to the server-not-ready factory instead. Both
            // UnknownDatabaseRevision keys can share one table only while their ErrorCode values
            // compare unequal; otherwise Add throws during type initialization.
            throw new Project.DatabaseRevisionUpException( ec, msg );
        }

        /// <summary>
        /// Creates a ArgumentException with specified error code and message.
        /// </summary>
        /// <param name="ec">The error code</param>
        /// <param name="msg">The message</param>
        private static void CreateArgumentException( ErrorCode ec, string msg )
        {
            // ArgumentException is given only a message here, so the error code is folded into the
            // text instead of travelling as a separate value. If the code's ToString yields E and
            // msg is "bad path", the message reads "ErrorCode=E, Message=bad path". A null msg is
            // formatted as an empty string, giving "ErrorCode=E, Message=". Three project
            // management codes use this factory: a backup directory path given as a file, an
            // archive destination that is a file, and a null or empty database location.
            throw new ArgumentException(
                string.Format( CultureInfo.InvariantCulture, "ErrorCode={0}, Message={1}", ec.ToString(), msg ) );
        }
        #endregion

        #region ProjectMagegementService Methods
        /// <summary>
        /// Creates a ProjectCacheMismatchException with specified error code and message.
        /// </summary>
        /// <param name="ec">The error code</param>
        /// <param name="msg">The message</param>
        private static void CreateProjectCacheMismatchException( ErrorCode ec, string msg )
        {
            // Reached from ProjectCacheMismatch in the ServerAccessLib table. Its sibling entry
            // there, ProjectIsNotFound, raises the general service exception instead.
            throw new ProjectCacheMismatchException( ec, msg );
        }
        #endregion

        #region RevisionService Methods

        /// <summary>
        /// Creates a RevisionServiceException with specified error code and message.
        /// </summary>
        /// <param name="ec">The error code</param>
        /// <param name="msg">The message</param>
        private static void CreateRevisionServiceException( ErrorCode ec, string msg )
        {
            // Used for CancelCommitting in the RevisionService table. A cancelled commit therefore
            // surfaces as this revision type rather than as one of the cancellation exceptions
            // used by the project management table.
            throw new Revision.RevisionServiceException( ec, msg );
        }


        /// <summary>
        /// Creates a ProjectFreezedException with specified error code and message.
        /// </summary>
        /// <param name="ec">The error code</param>
        /// <param name="msg">The message</param>
        private static void CreateProjectFreezedException( ErrorCode ec, string msg )
        {
            // Raised for ProjectFreezed in the RevisionService table, which gives a frozen project
            // a type of its own, separate from the cancelled commit in the same table.
            throw new ProjectFreezedException( ec, msg );
        }

        /// <summary>
        /// Creates a ServerNotReadyException with specified error code and message.
        /// </summary>
        /// <param name="ec">The error code</param>
        /// <param name="msg">The message</param>
        private static void CreateServerNotReadyException( ErrorCode ec, string msg )
        {
            // Shared by two tables. It takes the restart rejection in
            // ServerManagerExceptionDictionary, which is that table's only entry. In the project
            // management table it takes projects reported as not ready and the two database
            // revision codes for a required or unknown revision.
            throw new ServerNotReadyException( ec, msg );
        }
        #endregion
        #region ServerServiceRevisionService Methods
        /// <summary>
        /// Raises a NotFoundInSpecifiedRangeException with provided error code and error message.
        /// </summary>
        /// <param name="errCode">The error code which shows in exception.</param>
        /// <param name="message">The error message which shows in exception.</param>
        private static void CreateNotFoundInSpecifiedRangeException(ErrorCode errCode, string message)
        {
            // Used only for TargetIsNotFoundInSpecifiedRange. The other two codes in
            // ServerServiceRevisionServiceExceptionDictionary raise the plain not-found exception,
            // so a handler can separate this case from them by type.
            throw new Revision.NotFoundInSpecifiedRangeException(errCode, message);
        }
        #endregion

        #region Static helpers

        /// <summary>
        /// Lists the exception which can be thrown from ACS.
        /// </summary>
        internal static IDictionary<ErrorCode, CreateException> SecurityExceptionDictionary = new Dictionary<ErrorCode, CreateException>()
        {
            { ErrorCodeDetailServerSecurity.AccessViolationAlarmProfileWrite, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationClassModuleAdd, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationClassModuleDelete, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationClassModuleWrite, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationApplicationModuleAdd, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationApplicationModuleDelete, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationApplicationModuleWrite, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationApplicationModuleMove, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationApplicationNodeAdd, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationApplicationNodeDelete, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationApplicationNodeWrite, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationApplicationNodeMove, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemIOListAdd, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemIOListDelete, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemIOListWrite, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemCommDataListAdd, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemCommDataListDelete, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemCommDataListWrite, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemVPProjectAdd, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemVPProjectDelete, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemFCSDelete, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemFCSIOMNodeAdd, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemFCSIOMNodeDelete, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemFCSIOMNodeWrite, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemFCSIOModuleAdd, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemFCSIOModuleDelete, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemFCSIOModuleWrite, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemFCSDrawingModuleAdd, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemFCSDrawingModuleDelete, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemFCSDrawingModuleWrite, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemFCSMessageWrite, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemFCSSwitchWrite, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemFCSSystemBindingWrite, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemFCSCommIOWrite, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemSafetyIOListAdd, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemSafetyIOListDelete, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemSafetyIOListWrite, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemRSProjectAdd, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemRSProjectDelete, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemRSProjectWrite, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemSCSDelete, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemSCSiDefineWrite, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemSystemCIListAdd, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemSystemCIListDelete, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemSystemCIListWrite, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemFieldCIListAdd, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemFieldCIListDelete, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemFieldCIListWrite, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemSCSIOMNodeAdd, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemSCSIOMNodeDelete, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemSCSIOMNodeWrite, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemSCSIOModuleAdd, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemSCSIOModuleDelete, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemSCSIOModuleWrite, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationGridRuleForControlLogicWrite, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationGridRuleForAlarmWrite, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationGridRuleForCommonSwitchWrite, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationGridRuleForGlobalSwitchWrite, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationGridRuleForAnnunciatorMessageWrite, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationGridRuleForSignalEventMessageWrite, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationGridRuleForOperatorGuideMessageWrite, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationGridRuleForPrintoutMessageWrite, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationGridRuleForProcessIOListWrite, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationGridRuleForCommunicationDataListWrite, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationGridRuleForSafetyIOListWrite, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationGridRuleForSafetyCommDataListWrite, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemSafetyCommDataListAdd, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemSafetyCommDataListDelete, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemSafetyCommDataListWrite, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemSCSCommIOWrite, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemFCSSequenceLibraryWrite, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSequenceLibraryAdd, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSequenceLibraryDelete, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSequenceLibraryModify, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationSystemSafetyIOParameterProfileWrite, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.LoginUserDeleted, CreateLoginUserDeletedException },
            { ErrorCodeDetailServerSecurity.AccessViolationClassFolderAdd, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationClassFolderWrite, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationClassFolderDelete, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationClassFolderMove, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationGroupClassModuleAdd, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationGroupClassModuleDelete, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationGroupClassModuleWrite, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationClassModuleMove, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationGroupApplicationModuleAdd, CreateAccessViolationException },
            { ErrorCodeDetailServerSecurity.AccessViolationGroupApplicationModuleWrite, CreateAccessViolationException }
        };

        /// <summary>
        /// Lists the exception which can be thrown from BrowseService.
        /// </summary>
        internal static IDictionary<ErrorCode, CreateException> BrowseServiceExceptionDictionary = new Dictionary<ErrorCode, CreateException>()
        {
            { ErrorCodeDetailServerInternalBrowseService.NotFoundClassModule, CreateNotFoundException },
            { ErrorCodeDetailServerInternalBrowseService.NotFoundApplicationModule, CreateNotFoundException },
            { ErrorCodeDetailServerInternalBrowseService.NotFoundApplicationNode, CreateNotFoundException },
            { ErrorCodeDetailServerInternalBrowseService.NotFoundSystemProject, CreateNotFoundException },
            { ErrorCodeDetailServerInternalBrowseService.NotFoundSystemStation, CreateNotFoundException },
            { ErrorCodeDetailServerInternalBrowseService.NotFoundSystemDrawingModule, CreateNotFoundException },
            { ErrorCodeDetailServerInternalBrowseService.NotFoundLogicalGroup, CreateNotFoundException },
            { ErrorCodeDetailServerInternalBrowseService.NotFoundLogicalGroupOrIoTag, CreateNotFoundException },
            { ErrorCodeDetailServerInternalBrowseService.NotFoundModpack, CreateNotFoundException },
            { ErrorCodeDetailServerInternalBrowseService.NotFoundDocument, CreateNotFoundException },
            { ErrorCodeDetailServerInternalBrowseService.NotFoundTemplate, CreateNotFoundException },
            { ErrorCodeDetailServerInternalBrowseService.NotFoundClassNode, CreateNotFoundException },
            { ErrorCodeDetailServerInternalBrowseService.NotFoundGroupClassModule, CreateNotFoundException },
        };
        /// <summary>The exceptions to be thrown from ProjectManagementService</summary>
        internal static IDictionary<ErrorCode, CreateException> ProjectManagementServiceExceptionDictionary
            = new Dictionary<ErrorCode, CreateException>()
        {
            { ErrorCodeDetailServerInternalProjectManagementService.LoadADMDBFailed, CreateInvalidDatabaseException },
            { ErrorCodeDetailServerInternalProjectManagementService.UserCancellation, CreateUserCancelledException },
            { ErrorCodeDetailServerInternalProjectManagementService.ProjectLockFailure, CreateOperationCancelledException },
            { ErrorCodeDetailServerInternalProjectManagementService.RepositoryLockFailure, CreateOperationCancelledException },
            { ErrorCodeDetailServerInternalProjectManagementService.OtherAlreadyConnected, CreateAlreadyConnectedException },
            { ErrorCodeDetailServerInternalProjectManagementService.VersionMismatch, CreateVersionMismatchException },
            { ErrorCodeDetailServerInternalProjectManagementService.ProjectNameDuplicated, CreateDuplicateNameException },
            { ErrorCodeDetailServerInternalProjectManagementService.ProjectNameInvalid, CreateInvalidDataException },
            { ErrorCodeDetailServerInternalProjectManagementService.ProjectCommentInvalid, CreateInvalidDataException },
            { ErrorCodeDetailServerInternalProjectManagementService.UserNotAuthenticated, CreateProjectExploreServiceException },
            { ErrorCodeDetailServerInternalProjectManagementService.AccessScopeTreeChanged, CreateDifferenceDetectedException },
            { ErrorCodeDetailServerInternalProjectManagementService.InconsistentSpecifiedFilesWithDataBase, CreateDifferenceDetectedException },
            { ErrorCodeDetailServerInternalProjectManagementService.DbOperationFailureOfAccessPermission, CreateAdministrationServiceException },
            { ErrorCodeDetailServerInternalProjectManagementService.DbOperationFailureOfUserRole, CreateAdministrationServiceException },
            { ErrorCodeDetailServerInternalProjectManagementService.DbOperationFailureOfAccessScope, CreateAdministrationServiceException },
            { ErrorCodeDetailServerInternalProjectManagementService.UserCancelledCreateProject, CreateUserCancelledException },
            { ErrorCodeDetailServerInternalProjectManagementService.UserCancelledDeleteProject, CreateUserCancelledException },
            { ErrorCodeDetailServerInternalProjectManagementService.UserCancelledExportProject, CreateUserCancelledException },
            { ErrorCodeDetailServerInternalProjectManagementService.UserCancelledImportProject, CreateUserCancelledException },
            { ErrorCodeDetailServerInternalProjectManagementService.UserCancelledBackup, CreateUserCancelledException },
            { ErrorCodeDetailServerInternalProjectManagementService.UserCancelledRestore, CreateUserCancelledException },
            { ErrorCodeDetailServerInternalProjectManagementService.ProjectNotFoundGetLockedFileInfo, CreateNotFoundException },
            { ErrorCodeDetailServerInternalProjectManagementService.ProjectNotFoundDiscardLockedFiles, CreateNotFoundException },
            { ErrorCodeDetailServerInternalProjectManagementService.ProjectNotFoundFreezeAndActivateProject, CreateNotFoundException },
            { ErrorCodeDetailServerInternalProjectManagementService.ProjectCountMaximumCreateProject, CreateOutOfRangeException },
            { ErrorCodeDetailServerInternalProjectManagementService.ProjectCountMaximumImportProject, CreateOutOfRangeException },
            { ErrorCodeDetailServerInternalProjectManagementService.UpdateServerConfigFileFailed, CreateOperationCancelledException},
            { ErrorCodeDetailServerInternalProjectManagementService.UpdateEncryptFileFailed, CreateOperationCancelledException},
            { ErrorCodeDetailServerInternalProjectManagementService.FilePathSpecifiedAsBackupDirectory, CreateArgumentException},
            { ErrorCodeDetailServerInternalProjectManagementService.CreateProjectDuplicateName, CreateDuplicateNameException},
            { ErrorCodeDetailServerInternalProjectManagementService.SetProjectPropertiesDuplicateName, CreateDuplicateNameException},
            { ErrorCodeDetailServerInternalProjectManagementService.SetProjectPropertiesProjectNotFound, CreateNotFoundException},
            { ErrorCodeDetailServerInternalProjectManagementService.ProjectNotFoundOfAccessPermission, CreateNotFoundException},
            { ErrorCodeDetailServerInternalProjectManagementService.ProjectNotFoundOfUserRole, CreateNotFoundException},
            { ErrorCodeDetailServerInternalProjectManagementService.ProjectNotFoundOfAccessScope, CreateNotFoundException},
            { ErrorCodeDetailServerInternalProjectManagementService.AccessScopeConfAndTreeInconsistent, CreateInvalidDataException},
            { ErrorCodeDetailServerInternalProjectManagementService.ProjectNotFoundForGetLoginUserInfo, CreateNotFoundException},
            { ErrorCodeDetailServerInternalProjectManagementService.ProjectNotFoundForGetRoleInfoList, CreateNotFoundException},
            { ErrorCodeDetailServerInternalProjectManagementService.ExportProjectServerServiceCancelled, CreateOperationCancelledException},
            { ErrorCodeDetailServerInternalProjectManagementService.BackupFailed, CreateOperationCancelledException},
            { ErrorCodeDetailServerInternalProjectManagementService.ProjectNotFoundInExportProject, CreateNotFoundException},
            { ErrorCodeDetailServerInternalProjectManagementService.FileArchiverFatalError, CreateOperationCancelledException},
            { ErrorCodeDetailServerInternalProjectManagementService.FileArchiverFatalErrorStorageShortage, CreateOperationCancelledException},
            { ErrorCodeDetailServerInternalProjectManagementService.FileArchiverFatalErrorPassword, CreateOperationCancelledException},
            { ErrorCodeDetailServerInternalProjectManagementService.FileArchiverMetaFileNotFound, CreateInvalidFileException},
            { ErrorCodeDetailServerInternalProjectManagementService.FileArchiverInvalidMetaFile, CreateInvalidFileException},
            { ErrorCodeDetailServerInternalProjectManagementService.RestoreDirectoryNotFound, CreateNotFoundException},
            { ErrorCodeDetailServerInternalProjectManagementService.RestoreFileTypeInvalid, CreateInvalidFileException},
            { ErrorCodeDetailServerInternalProjectManagementService.RestoreFileVersionMismatch, CreateVersionMismatchException},
            { ErrorCodeDetailServerInternalProjectManagementService.RestoreFailed, CreateOperationCancelledException},
            { ErrorCodeDetailServerInternalProjectManagementService.FileArchiverFailToReadMetaFile, CreateOperationCancelledException},
            { ErrorCodeDetailServerInternalProjectManagementService.FileArchiverFailToWriteMetaFile, CreateOperationCancelledException},
            { ErrorCodeDetailServerInternalProjectManagementService.ImportProjectFileTypeInvalid, CreateInvalidFileException},
            { ErrorCodeDetailServerInternalProjectManagementService.FileArchiverDirectoryAlreadyExist, CreateDuplicateNameException},
            { ErrorCodeDetailServerInternalProjectManagementService.ExportFileNotFound, CreateNotFoundException},
            { ErrorCodeDetailServerInternalProjectManagementService.FileArchiverSpecifiedDestDirIsFile, CreateArgumentException},
            { ErrorCodeDetailServerInternalProjectManagementService.FileArchiverNotFoundSpecifiedSrcDir, CreateNotFoundException},
            { ErrorCodeDetailServerInternalProjectManagementService.ImportProjectFileVersionMismatch, CreateVersionMismatchException},
            { ErrorCodeDetailServerInternalProjectManagementService.ImportProjectNameDulicated, CreateDuplicateNameException},
            { ErrorCodeDetailServerInternalProjectManagementService.ProjectNotFoundInDeleteProject, CreateNotFoundException},
            { ErrorCodeDetailServerInternalProjectManagementService.FileArchiverInvalidArchiveFile, CreateInvalidFileException},
            { ErrorCodeDetailServerInternalProjectManagementService.FileArchiverArchivedFileNotFound, CreateInvalidFileException},
            { ErrorCodeDetailServerInternalProjectManagementService.FileArchiverFailToArchive, CreateOperationCancelledException},
            { ErrorCodeDetailServerInternalProjectManagementService.FileArchiverFailToUnarchive, CreateOperationCancelledException},
            { ErrorCodeDetailServerInternalProjectManagementService.DeleteProjectFailed, CreateOperationCancelledException},
            { ErrorCodeDetailServerInternalProjectManagementService.ImportProjectFailed, CreateOperationCancelledException},
            { ErrorCodeDetailServerInternalProjectManagementService.ExportProjectDirectoryAlreadyExist , CreateDuplicateNameException },
            { ErrorCodeDetailServerInternalProjectManagementService.BackupDirectoryAlreadyExist, CreateDuplicateNameException },
            { ErrorCodeDetailServerInternalProjectManagementService.ExportProjectFailed, CreateOperationCancelledException},
            { ErrorCodeDetailServerInternalProjectManagementService.CreateProjectFailed, CreateOperationCancelledException},
            { ErrorCodeDetailServerInternalProjectManagementService.ExportProjectIOErrorOutputting, CreateOperationCancelledException},
            { ErrorCodeDetailServerInternalProjectManagementService.BackupIOErrorOutputting, CreateOperationCancelledException},
            { ErrorCodeDetailServerInternalProjectManagementService.FileArchiverIOErrorReadingMetaFile, CreateOperationCancelledException},
            { ErrorCodeDetailServerInternalProjectManagementService.FileArchiverInsufficientAccessRightToMetaFile, CreateOperationCancelledException},
            { ErrorCodeDetailServerInternalProjectManagementService.ConciergeDetectedProjectsAreNotReady, CreateServerNotReadyException},
            { ErrorCodeDetailServerInternalProjectManagementService.BackupInsufficientAccessRightOutputting, CreateOperationCancelledException},
            { ErrorCodeDetailServerInternalProjectManagementService.ImportProjectIOErrorCopyingSourceFile, CreateOperationCancelledException},
            { ErrorCodeDetailServerInternalProjectManagementService.ImportProjectNotEnoughAccessRightToSourceFile, CreateOperationCancelledException},
            { ErrorCodeDetailServerInternalProjectManagementService.RestoreIOErrorCopyingSourceFile, CreateOperationCancelledException},
            { ErrorCodeDetailServerInternalProjectManagementService.RestoreNotEnoughAccessRightToSourceFile, CreateOperationCancelledException},
            { ErrorCodeDetailServerInternalProjectManagementService.CreateProjectIOErrorCopyingTemplate, CreateOperationCancelledException},
            { ErrorCodeDetailServerInternalProjectManagementService.CreateProjectIOErrorUpdatingProjectConfig, CreateOperationCancelledException},
            { ErrorCodeDetailServerInternalProjectManagementService.ServerSystemConfigurationDirectoryCreateFailed, CreateInvalidDatabaseException},
            { ErrorCodeDetailServerInternalProjectManagementService.ServerSystemConfigurationAccessRightOfADMDBLocationNotEnough, CreateInvalidDatabaseException},
            { ErrorCodeDetailServerInternalProjectManagementService.ServerSystemConfigurationADMDBLocationNotFound , CreateNotFoundException },
            { ErrorCodeDetailServerInternalProjectManagementService.ServerSystemConfigurationADMDBLocationIsNullOrEmpty, CreateArgumentException },
            { ErrorCodeDetailServerInternalProjectManagementService.DatabaseRevisionUpRequired, CreateServerNotReadyException},
            { ErrorCodeDetailServerInternalProjectManagementService.UnknownDatabaseRevision, CreateServerNotReadyException},
            { ErrorCodeDetailServerInternalProjectManagementService.InitializeServerDataTargetAccessFailed, CreateOperationCancelledException},
            { ErrorCodeDetailServerInternalProjectManagementService.RevisionUpDecryptionFailed, CreateDatabaseRevisionUpException},
            { ErrorCodeRevisionUpTool.DatabaseDoesNotFound, CreateDatabaseRevisionUpException},
            { ErrorCodeRevisionUpTool.DatabaseRevisionCannotSerialize, CreateDatabaseRevisionUpException},
            { ErrorCodeRevisionUpTool.FailedInRevisionUp, CreateDatabaseRevisionUpException},
            { ErrorCodeRevisionUpTool.FolderDoesNotExist, CreateDatabaseRevisionUpException},
            { ErrorCodeRevisionUpTool.HooksFilesAreNotFound, CreateDatabaseRevisionUpException},
            { ErrorCodeRevisionUpTool.InvalidOptions, CreateDatabaseRevisionUpException},
            { ErrorCodeRevisionUpTool.ProjectFolderDoesNotFound, CreateDatabaseRevisionUpException},
            { ErrorCodeRevisionUpTool.ProjectRegistrationCannotSerialize, CreateDatabaseRevisionUpException},
            { ErrorCodeRevisionUpTool.UnknownDatabaseRevision, CreateDatabaseRevisionUpException }
        };

        /// <summary>The exceptions to be thrown from ServerManager</summary>
        internal static IDictionary<ErrorCode, CreateException> ServerManagerExceptionDictionary
            = new Dictionary<ErrorCode, CreateException>()
        {
            { ErrorCodeDetailServerInternalServerManager.RestartIsRejected, CreateServerNotReadyException },
        };

        /// <summary>The exceptions to be thrown from Validation</summary>
        internal static IDictionary<ErrorCode, CreateException> ValidationExceptionDictionary = new Dictionary<ErrorCode, CreateException>
        {
            { ErrorCodeDetailServerValidation.DuplicateModuleName, CreateInvalidDataException },
            { ErrorCodeDetailServerValidation.MaximumNumberOfClassModules, CreateOutOfRangeException },
            { ErrorCodeDetailServerValidation.AlarmProfileIdReferredByAlarmAttributeOfClassDoesNotExist, CreateInvalidDataWithDetailsException },
            { ErrorCodeDetailServerValidation.AlarmProfileIdReferredByAlarmAttributeOfApplicationDoesNotExist, CreateInvalidDataWithDetailsException },
            { ErrorCodeDetailServerValidation.AlarmProfileIdReferredByAnnunciatorDoesNotExist, CreateInvalidDataWithDetailsException },
            { ErrorCodeDetailServerValidation.AlarmProfileIdReferredByOperatorGuideDoesNotExist, CreateInvalidDataWithDetailsException },
            { ErrorCodeDetailServerValidation.DuplicateModuleNameWithinOneFolder, CreateInvalidDataException },
            { ErrorCodeDetailServerValidation.DuplicateFolderNameWithinOneFolder, CreateInvalidDataException },
            { ErrorCodeDetailServerValidation.MaximumNumberOfApplicationModules, CreateOutOfRangeException },
            { ErrorCodeDetailServerValidation.MaximumNumberOfApplicationFolders, CreateOutOfRangeException },
            { ErrorCodeDetailServerValidation.MaximumNumberOfFunctionBlocks, CreateOutOfRangeException },
            { ErrorCodeDetailServerValidation.MaximumNumberOfModulesAndFoldersDirectlyBelowEachApplicationFolder, CreateOutOfRangeException },
            { ErrorCodeDetailServerValidation.DuplicateVPProjectName, CreateInvalidDataException },
            { ErrorCodeDetailServerValidation.DuplicateIOSourceName, CreateInvalidDataException },
            { ErrorCodeDetailServerValidation.MaximumNumberOfIOSource, CreateOutOfRangeException },
            { ErrorCodeDetailServerValidation.MaximumNumberForVPProject, CreateOutOfRangeException },
            { ErrorCodeDetailServerValidation.DuplicatePandIDTagInSource, CreateInvalidDataWithDetailsException },
            { ErrorCodeDetailServerValidation.DuplicateIOTagInIOGroup, CreateInvalidDataWithDetailsException },
            { ErrorCodeDetailServerValidation.DuplicateIOTagInFCS, CreateInvalidDataWithDetailsException },
            { ErrorCodeDetailServerValidation.DuplicateProgramGroupInADProject, CreateInvalidDataWithDetailsException },
            { ErrorCodeDetailServerValidation.DuplicateTemplateName, CreateInvalidDataWithDetailsException },
            { ErrorCodeDetailServerValidation.DuplicateFDSName, CreateInvalidDataWithDetailsException },
            { ErrorCodeDetailServerValidation.DuplicateDeviceIndexRSIOM, CreateInvalidDataWithDetailsException },
            { ErrorCodeDetailServerValidation.DuplicateRSProjectName, CreateInvalidDataException },
            { ErrorCodeDetailServerValidation.MaximumNumberForRSProject, CreateOutOfRangeException },
            { ErrorCodeDetailServerValidation.MaximumNumberForSCSStation, CreateOutOfRangeException },
            { ErrorCodeDetailServerValidation.ConflictDuplexSlotForIOM, CreateInvalidDataWithDetailsException },
            { ErrorCodeDetailServerValidation.ConflictDuplexSlotForSIOM, CreateInvalidDataWithDetailsException },
            { ErrorCodeDetailServerValidation.DuplicateIOTagInSCS, CreateInvalidDataWithDetailsException },
            { ErrorCodeDetailServerValidation.ConflictDuplexSlotForIOMEx, CreateInvalidDataWithDetailsException },
            { ErrorCodeDetailServerValidation.ConflictSlotForIOM, CreateInvalidDataWithDetailsException },
            { ErrorCodeDetailServerValidation.ConflictCategoryForIOM, CreateInvalidDataWithDetailsException },
            { ErrorCodeDetailServerValidation.InvalidSlotOccupationForIOM, CreateInvalidDataWithDetailsException },
            { ErrorCodeDetailServerValidation.NotFoundNodeForIOM, CreateInvalidDataWithDetailsException },
            { ErrorCodeDetailServerValidation.NIOTypeConflictionForIOM, CreateInvalidDataWithDetailsException },
            { ErrorCodeDetailServerValidation.MaximumNumberOfModuleALFInFFCSV, CreateInvalidDataWithDetailsException },
            { ErrorCodeDetailServerValidation.MaximumNumberOfModuleALR_ALE_ALPInFFCSV, CreateInvalidDataWithDetailsException },
            { ErrorCodeDetailServerValidation.MaximumNumberOfModuleALR_ALE_ALP_ALFInFFCSV, CreateInvalidDataWithDetailsException },
            { ErrorCodeDetailServerValidation.MaximumNumberOfModuleALFInFFCSC, CreateInvalidDataWithDetailsException },
            { ErrorCodeDetailServerValidation.MaximumNumberOfModuleALR_ALE_ALPInFFCSC, CreateInvalidDataWithDetailsException },
            { ErrorCodeDetailServerValidation.MaximumNumberOfModuleALR_ALE_ALP_ALFInFFCSC, CreateInvalidDataWithDetailsException },
            { ErrorCodeDetailServerValidation.MaximumNumberOfUnitInFFCSC, CreateInvalidDataWithDetailsException },
            { ErrorCodeDetailServerValidation.MaximumNumberOfIOMInFFCSC, CreateInvalidDataWithDetailsException },
            { ErrorCodeDetailServerValidation.MaximumNumberOfModuleALFInFFCSR, CreateInvalidDataWithDetailsException },
            { ErrorCodeDetailServerValidation.MaximumNumberOfModuleALR_ALE_ALPInFFCSR, CreateInvalidDataWithDetailsException },
            { ErrorCodeDetailServerValidation.MaximumNumberOfModuleALR_ALE_ALP_ALFInFFCSR, CreateInvalidDataWithDetailsException },
            { ErrorCodeDetailServerValidation.MaximumNumberOfUnitInFFCSR, CreateInvalidDataWithDetailsException },
            { ErrorCodeDetailServerValidation.MaximumNumberOfIOMInFFCSR, CreateInvalidDataWithDetailsException },
            { ErrorCodeDetailServerValidation.MaximumNumberOfCommunicationIOMInSSC50_60, CreateInvalidDataWithDetailsException },
            { ErrorCodeDetailServerValidation.MaximumNumberOfCommunicationIOMInSSC57, CreateInvalidDataWithDetailsException },
            { ErrorCodeDetailServerValidation.MaximumNumberOfCommunicationIOMInS2SC70, CreateInvalidDataWithDetailsException },
            { ErrorCodeDetailServerValidation.MaximumNumberOfProfinetIOM, CreateInvalidDataWithDetailsException },
            { ErrorCodeDetailServerValidation.DuplexValueMismatch, CreateInvalidDataWithDetailsException },
            { ErrorCodeDetailServerValidation.InvalidCIListId, CreateServiceException },
            { ErrorCodeDetailServerValidation.SafetyIOParameterProfileIdReferredBySafetyIONotExist, CreateInvalidDataWithDetailsException },
            { ErrorCodeDetailServerValidation.RejectIOParameterProfileAndSIOListWithInconsistentTypes, CreateInvalidDataWithDetailsException },
            { ErrorCodeDetailServerValidation.MaximumNumberOfSequenceLibrary, CreateOutOfRangeException },
            { ErrorCodeDetailServerValidation.CanNotDeleteSequenceLibraryExistAssignedSequenceLibrary, CreateInvalidDataException },
            { ErrorCodeDetailServerValidation.MaximumNumberOfClassFolders, CreateOutOfRangeException },
            { ErrorCodeDetailServerValidation.MaximumNumberOfGroupClassModules, CreateOutOfRangeException },
            { ErrorCodeDetailServerValidation.MaximumNumberOfClassModuleAndFolder, CreateOutOfRangeException },
            { ErrorCodeDetailServerValidation.DuplicateClassFolderFullName, CreateInvalidDataException },
            { ErrorCodeDetailServerValidation.DuplicateClassModuleFullNameUnderGroupModule, CreateInvalidDataException },
            { ErrorCodeDetailServerValidation.DuplicateClassFolderFullNameUnderGroupModule, CreateInvalidDataException },
            { ErrorCodeDetailServerValidation.DuplicateGroupClassModuleFullName, CreateInvalidDataException },
            { ErrorCodeDetailServerValidation.CanNotDeleteClassModuleExistClassModuleShortcut, CreateInvalidDataException },
            { ErrorCodeDetailServerValidation.InvalidClassModuleTree, CreateInvalidDataException },
            { ErrorCodeDetailServerValidation.CanNotDeleteClassModuleExistApplicationModule, CreateInvalidDataException },
            { ErrorCodeDetailServerValidation.CanNotDeleteGroupClassModuleExistGroupApplicationModule, CreateInvalidDataException },
            { ErrorCodeDetailServerValidation.MaximumNumberOfGroupApplicationModules, CreateOutOfRangeException },
            { ErrorCodeDetailServerValidation.CanNotAddGroupApplicationModuleNotExistGroupClassModule, CreateInvalidDataException },
            { ErrorCodeDetailServerValidation.CanNotAddApplicationModuleNotExistClassModule, CreateInvalidDataException },
            { ErrorCodeDetailServerValidation.CanNotAddApplicationFolderNotExistClassFolder, CreateInvalidDataException },
            { ErrorCodeDetailServerValidation.CanNotAddApplicationModuleNotExistShortcutClassModule, CreateInvalidDataException },
            { ErrorCodeDetailServerValidation.ApplicationNotSupportedVersions, CreateNotSupportedVersionException },
        };

        /// <summary>The exceptions to be thrown from ServerAccessLib</summary>
        internal static IDictionary<ErrorCode, CreateException> ServerAccessLibExceptionDictionary
            = new Dictionary<ErrorCode, CreateException>()
        {
            { ErrorCodeDetailServerAccessLib.ProjectCacheMismatch, CreateProjectCacheMismatchException },
            { ErrorCodeDetailServerAccessLib.ProjectIsNotFound, CreateServiceException },
        };



        /// <summary>The exceptions to be thrown from RevisionService</summary>
        internal static IDictionary<ErrorCode, CreateException> RevisionServiceExceptionDictionary
            = new Dictionary<ErrorCode, CreateException>()
        {
            { ErrorCodeDetailServerInternalRevisionService.CancelCommitting, CreateRevisionServiceException },
            { ErrorCodeDetailServerInternalRevisionService.ProjectFreezed, CreateProjectFreezedException },
        };

        /// <summary>The exceptions to be thrown from the server service RevisionService</summary>
        internal static IDictionary<ErrorCode, CreateException> ServerServiceRevisionServiceExceptionDictionary
            = new Dictionary<ErrorCode, CreateException>()
        {
            { ErrorCodeDetailServerServiceRevisionService.llegalLabelId, CreateNotFoundException },
            { ErrorCodeDetailServerServiceRevisionService.TargetDoesNotExistInLatestChangeSet, CreateNotFoundException },
            { ErrorCodeDetailServerServiceRevisionService.TargetIsNotFoundInSpecifiedRange, CreateNotFoundInSpecifiedRangeException },
        };

        #endregion
    }
}
