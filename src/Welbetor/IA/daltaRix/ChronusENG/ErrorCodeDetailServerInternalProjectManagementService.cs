/*
 * Holds the 92 fixed error codes of the project management service as shared static ErrorCode
 * instances, all in one sub-category. Each detail value has 0x0105 in its upper 16 bits and a
 * running number from 0x0001 to 0x005C in the lower 16, assigned in the ordinal order of the field
 * names, so codes that share a name prefix form unbroken runs. The fields are created once, when
 * the class is first used. They compare by value, so any ErrorCode with the same sub-category and
 * detail, such as one read back by ErrorCode.Parse, equals the field.
 */
namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// The error codes of the project management service, in the sub-category <see cref="ErrorCodeSubCategory.ProjectManagementService"/>.
    /// Its detail codes start at 0x01050000, apart from every other class of codes and above the
    /// svn error codes (see SvnExceptionExtension.CreateErrorCode).
    /// </summary>
    public static class ErrorCodeDetailServerInternalProjectManagementService
    {
        /// <summary>
        /// This is the first code of the class. Its lower word is 0x0001, so its text form ends in
        /// "-01050001" after the 4-digit sub-category.
        /// </summary>
        public static readonly ErrorCode AccessScopeConfAndTreeInconsistent = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050001);
        public static readonly ErrorCode AccessScopeTreeChanged = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050002);
        /// <summary>
        /// ArchiveApplicatonFileNotFound sorts between the AccessScope names and the Backup names,
        /// so it takes 0x0003.
        /// </summary>
        public static readonly ErrorCode ArchiveApplicatonFileNotFound = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050003);
        /// <summary>
        /// The four Backup codes run from 0x01050004 to 0x01050007. BackupIOErrorOutputting comes
        /// before BackupInsufficientAccessRightOutputting because ordinal order puts uppercase 'O'
        /// before lowercase 'n'.
        /// </summary>
        public static readonly ErrorCode BackupDirectoryAlreadyExist = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050004);
        public static readonly ErrorCode BackupFailed = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050005);
        public static readonly ErrorCode BackupIOErrorOutputting = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050006);
        public static readonly ErrorCode BackupInsufficientAccessRightOutputting = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050007);
        public static readonly ErrorCode ConciergeDetectedProjectsAreNotReady = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050008);
        /// <summary>
        /// The CreateProject codes take 0x09 to 0x0C in the lower word. CreateProjectDuplicateName
        /// differs in detail from ProjectNameDuplicated, ImportProjectNameDulicated and
        /// SetProjectPropertiesDuplicateName, so Equals tells all four apart.
        /// </summary>
        public static readonly ErrorCode CreateProjectDuplicateName = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050009);
        public static readonly ErrorCode CreateProjectFailed = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x0105000A);
        public static readonly ErrorCode CreateProjectIOErrorCopyingTemplate = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x0105000B);
        public static readonly ErrorCode CreateProjectIOErrorUpdatingProjectConfig = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x0105000C);
        /// <summary>
        /// DatabaseRevisionUpRequired (0x0D) sorts before DbOperationFailureOfAccessPermission
        /// (0x0E) because 'a' comes before 'b' in ordinal order.
        /// </summary>
        public static readonly ErrorCode DatabaseRevisionUpRequired = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x0105000D);
        /// <summary>
        /// The three DbOperationFailure codes run from 0x0E to 0x10. They share their suffixes
        /// AccessPermission, AccessScope and UserRole with the ProjectNotFoundOf codes at 0x40 to
        /// 0x42, but their details differ, so the pairs compare unequal.
        /// </summary>
        public static readonly ErrorCode DbOperationFailureOfAccessPermission = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x0105000E);
        public static readonly ErrorCode DbOperationFailureOfAccessScope = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x0105000F);
        public static readonly ErrorCode DbOperationFailureOfUserRole = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050010);
        public static readonly ErrorCode DeleteProjectFailed = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050011);
        /// <summary>
        /// The Export codes span 0x12 to 0x16. ExportFileNotFound comes first because 'F' precedes
        /// 'P' of ExportProject.
        /// </summary>
        public static readonly ErrorCode ExportFileNotFound = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050012);
        public static readonly ErrorCode ExportProjectDirectoryAlreadyExist = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050013);
        public static readonly ErrorCode ExportProjectFailed = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050014);
        public static readonly ErrorCode ExportProjectIOErrorOutputting = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050015);
        /// <summary>
        /// ExportProjectServerServiceCancelled (0x16) differs from UserCancelledExportProject
        /// (0x58), so a check for one code does not match the other.
        /// </summary>
        public static readonly ErrorCode ExportProjectServerServiceCancelled = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050016);
        /// <summary>
        /// The 16 FileArchiver codes fill 0x17 to 0x26 without a gap. The text form of this first
        /// one ends in "-01050017".
        /// </summary>
        public static readonly ErrorCode FileArchiverArchivedFileNotFound = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050017);
        public static readonly ErrorCode FileArchiverDirectoryAlreadyExist = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050018);
        public static readonly ErrorCode FileArchiverFailToArchive = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050019);
        public static readonly ErrorCode FileArchiverFailToReadMetaFile = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x0105001A);
        public static readonly ErrorCode FileArchiverFailToUnarchive = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x0105001B);
        public static readonly ErrorCode FileArchiverFailToWriteMetaFile = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x0105001C);
        /// <summary>
        /// FileArchiverFatalError (0x1D) is followed by FatalErrorPassword (0x1E) and
        /// FatalErrorStorageShortage (0x1F). A check on the plain FatalError code matches neither,
        /// since equality needs the exact detail.
        /// </summary>
        public static readonly ErrorCode FileArchiverFatalError = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x0105001D);
        public static readonly ErrorCode FileArchiverFatalErrorPassword = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x0105001E);
        public static readonly ErrorCode FileArchiverFatalErrorStorageShortage = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x0105001F);
        public static readonly ErrorCode FileArchiverIOErrorReadingMetaFile = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050020);
        public static readonly ErrorCode FileArchiverInsufficientAccessRightToMetaFile = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050021);
        public static readonly ErrorCode FileArchiverInvalidArchiveFile = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050022);
        public static readonly ErrorCode FileArchiverInvalidMetaFile = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050023);
        public static readonly ErrorCode FileArchiverMetaFileNotFound = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050024);
        public static readonly ErrorCode FileArchiverNotFoundSpecifiedSrcDir = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050025);
        public static readonly ErrorCode FileArchiverSpecifiedDestDirIsFile = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050026);
        /// <summary>
        /// FilePathSpecifiedAsBackupDirectory sorts after every FileArchiver name because 'P'
        /// follows 'A', which gives it 0x27.
        /// </summary>
        public static readonly ErrorCode FilePathSpecifiedAsBackupDirectory = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050027);
        /// <summary>
        /// GeneralError is 0x01050028. It is an ordinary member of the run and carries no special
        /// detail value.
        /// </summary>
        public static readonly ErrorCode GeneralError = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050028);
        /// <summary>
        /// The Import codes span 0x29 to 0x2E. For example, the text form of
        /// ImportProjectFileTypeInvalid (0x2A) ends in "-0105002A", and Parse also accepts
        /// "-0105002a".
        /// </summary>
        public static readonly ErrorCode ImportProjectFailed = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050029);
        public static readonly ErrorCode ImportProjectFileTypeInvalid = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x0105002A);
        public static readonly ErrorCode ImportProjectFileVersionMismatch = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x0105002B);
        public static readonly ErrorCode ImportProjectIOErrorCopyingSourceFile = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x0105002C);
        public static readonly ErrorCode ImportProjectNameDulicated = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x0105002D);
        public static readonly ErrorCode ImportProjectNotEnoughAccessRightToSourceFile = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x0105002E);
        /// <summary>
        /// InconsistentSpecifiedFilesWithDataBase (0x2F) comes before
        /// InitializeServerDataTargetAccessFailed (0x30) because 'c' sorts before 'i'.
        /// </summary>
        public static readonly ErrorCode InconsistentSpecifiedFilesWithDataBase = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x0105002F);
        public static readonly ErrorCode InitializeServerDataTargetAccessFailed = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050030);
        public static readonly ErrorCode LoadADMDBFailed = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050031);
        public static readonly ErrorCode OtherAlreadyConnected = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050032);
        public static readonly ErrorCode ProjectCommentInvalid = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050033);
        /// <summary>
        /// The ProjectCountMaximum codes at 0x34 and 0x35 keep a limit reached on create apart from
        /// a limit reached on import.
        /// </summary>
        public static readonly ErrorCode ProjectCountMaximumCreateProject = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050034);
        public static readonly ErrorCode ProjectCountMaximumImportProject = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050035);
        public static readonly ErrorCode ProjectLockFailure = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050036);
        /// <summary>
        /// ProjectNameDuplicated (0x37) and ProjectNameInvalid (0x38) sort before every
        /// ProjectNotFound name because 'a' comes before 'o'.
        /// </summary>
        public static readonly ErrorCode ProjectNameDuplicated = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050037);
        public static readonly ErrorCode ProjectNameInvalid = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050038);
        /// <summary>
        /// The ten ProjectNotFound codes fill 0x39 to 0x42. ForGetRoleInfoList comes before
        /// FreezeAndActivateProject because 'o' sorts before 'r'.
        /// </summary>
        public static readonly ErrorCode ProjectNotFoundDiscardLockedFiles = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050039);
        public static readonly ErrorCode ProjectNotFoundForGetLoginUserInfo = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x0105003A);
        public static readonly ErrorCode ProjectNotFoundForGetRoleInfoList = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x0105003B);
        public static readonly ErrorCode ProjectNotFoundFreezeAndActivateProject = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x0105003C);
        public static readonly ErrorCode ProjectNotFoundGetLockedFileInfo = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x0105003D);
        public static readonly ErrorCode ProjectNotFoundInDeleteProject = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x0105003E);
        public static readonly ErrorCode ProjectNotFoundInExportProject = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x0105003F);
        public static readonly ErrorCode ProjectNotFoundOfAccessPermission = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050040);
        public static readonly ErrorCode ProjectNotFoundOfAccessScope = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050041);
        public static readonly ErrorCode ProjectNotFoundOfUserRole = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050042);
        /// <summary>
        /// RepositoryLockFailure (0x43) has a detail distinct from ProjectLockFailure (0x36), so
        /// the two never compare equal.
        /// </summary>
        public static readonly ErrorCode RepositoryLockFailure = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050043);
        /// <summary>
        /// The six Restore codes run from 0x44 to 0x49. Five of their suffixes match Import codes
        /// at 0x29 to 0x2E, but the details differ, so each such pair compares unequal.
        /// </summary>
        public static readonly ErrorCode RestoreDirectoryNotFound = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050044);
        public static readonly ErrorCode RestoreFailed = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050045);
        public static readonly ErrorCode RestoreFileTypeInvalid = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050046);
        public static readonly ErrorCode RestoreFileVersionMismatch = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050047);
        public static readonly ErrorCode RestoreIOErrorCopyingSourceFile = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050048);
        public static readonly ErrorCode RestoreNotEnoughAccessRightToSourceFile = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050049);
        /// <summary>
        /// RevisionUpDecryptionFailed (0x4A) follows all Restore names because 's' comes before
        /// 'v'.
        /// </summary>
        public static readonly ErrorCode RevisionUpDecryptionFailed = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x0105004A);
        /// <summary>
        /// The four ServerSystemConfiguration codes run from 0x4B to 0x4E. ADMDBLocation comes
        /// before AccessRight because uppercase 'D' sorts before lowercase 'c'.
        /// </summary>
        public static readonly ErrorCode ServerSystemConfigurationADMDBLocationIsNullOrEmpty = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x0105004B);
        public static readonly ErrorCode ServerSystemConfigurationADMDBLocationNotFound = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x0105004C);
        public static readonly ErrorCode ServerSystemConfigurationAccessRightOfADMDBLocationNotEnough = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x0105004D);
        public static readonly ErrorCode ServerSystemConfigurationDirectoryCreateFailed = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x0105004E);
        /// <summary>
        /// The SetProjectProperties codes take 0x4F and 0x50. They come after
        /// ServerSystemConfiguration because 'r' precedes 't'.
        /// </summary>
        public static readonly ErrorCode SetProjectPropertiesDuplicateName = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x0105004F);
        public static readonly ErrorCode SetProjectPropertiesProjectNotFound = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050050);
        public static readonly ErrorCode UnknownDatabaseRevision = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050051);
        public static readonly ErrorCode UpdateEncryptFileFailed = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050052);
        public static readonly ErrorCode UpdateServerConfigFileFailed = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050053);
        /// <summary>
        /// UserCancellation (0x54) comes before the six UserCancelled codes (0x55 to 0x5A) because
        /// 'a' sorts before 'e'. Each cancelled operation has its own detail, so a check for the
        /// general code matches none of them.
        /// </summary>
        public static readonly ErrorCode UserCancellation = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050054);
        public static readonly ErrorCode UserCancelledBackup = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050055);
        public static readonly ErrorCode UserCancelledCreateProject = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050056);
        public static readonly ErrorCode UserCancelledDeleteProject = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050057);
        public static readonly ErrorCode UserCancelledExportProject = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050058);
        public static readonly ErrorCode UserCancelledImportProject = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x01050059);
        public static readonly ErrorCode UserCancelledRestore = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x0105005A);
        public static readonly ErrorCode UserNotAuthenticated = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x0105005B);
        /// <summary>
        /// This is the last code, with lower word 0x005C (92). The next free detail here is
        /// 0x0105005D, and reusing a taken value would make two fields compare equal.
        /// </summary>
        public static readonly ErrorCode VersionMismatch = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x0105005C);
    }
}
