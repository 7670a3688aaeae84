/*
 * Declares the twenty-nine error codes of the revision service as shared static instances, each
 * pairing the sub-category ServerServiceRevisionService, 0x0031 in ErrorCodeSubCategory, with its
 * own detail code. The detail codes run without a gap from 0x01070001 to 0x0107001D. The high 16
 * bits, 0x0107, mark this class, and the low 16 bits count the entries. The fields are listed in
 * ordinal (character-code, case-sensitive) order of their names, and the numbers follow that
 * order. Being static readonly, each field is built once, when the class is first used, and cannot
 * be reassigned.
 */
namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// The error codes of the revision service as a whole, client side included, in the sub-category <see cref="ErrorCodeSubCategory.ServerServiceRevisionService"/>.
    /// Its detail codes start at 0x01070000, apart from every other class of codes and above the
    /// svn error codes (see SvnExceptionExtension.CreateErrorCode).
    /// </summary>
    public static class ErrorCodeDetailServerServiceRevisionService
    {
        /// <summary>
        /// The first detail code is 0x01070001; the base of the range, 0x01070000, belongs to no
        /// field of this class.
        /// </summary>
        public static readonly ErrorCode AlreadyLocked = new ErrorCode(ErrorCodeSubCategory.ServerServiceRevisionService, 0x01070001);
        /// <summary>
        /// The five ArgumentOutOfRange codes take 0x01070002 to 0x01070006, one for each argument
        /// their names end with.
        /// </summary>
        public static readonly ErrorCode ArgumentOutOfRangeLableDescription = new ErrorCode(ErrorCodeSubCategory.ServerServiceRevisionService, 0x01070002);
        public static readonly ErrorCode ArgumentOutOfRangeLableName = new ErrorCode(ErrorCodeSubCategory.ServerServiceRevisionService, 0x01070003);
        public static readonly ErrorCode ArgumentOutOfRangePathPropertyName = new ErrorCode(ErrorCodeSubCategory.ServerServiceRevisionService, 0x01070004);
        public static readonly ErrorCode ArgumentOutOfRangePathPropertyValue = new ErrorCode(ErrorCodeSubCategory.ServerServiceRevisionService, 0x01070005);
        public static readonly ErrorCode ArgumentOutOfRangeSearchRepositoryMethodKey = new ErrorCode(ErrorCodeSubCategory.ServerServiceRevisionService, 0x01070006);
        public static readonly ErrorCode ChangeSetIdIsInvalid = new ErrorCode(ErrorCodeSubCategory.ServerServiceRevisionService, 0x01070007);
        public static readonly ErrorCode ChangeSetIdIsNotFound = new ErrorCode(ErrorCodeSubCategory.ServerServiceRevisionService, 0x01070008);
        public static readonly ErrorCode CommitIsCanceledByClient = new ErrorCode(ErrorCodeSubCategory.ServerServiceRevisionService, 0x01070009);
        /// <summary>
        /// ConflictDiscovered (0x0107000A) and TreeConflictDiscovered (0x01070019) are distinct
        /// codes, so a match on one does not catch the other.
        /// </summary>
        public static readonly ErrorCode ConflictDiscovered = new ErrorCode(ErrorCodeSubCategory.ServerServiceRevisionService, 0x0107000A);
        public static readonly ErrorCode DiskFull = new ErrorCode(ErrorCodeSubCategory.ServerServiceRevisionService, 0x0107000B);
        public static readonly ErrorCode FailedToUpdateWorkingCopyDB = new ErrorCode(ErrorCodeSubCategory.ServerServiceRevisionService, 0x0107000C);
        /// <summary>
        /// The numbers are hexadecimal, so General, the thirteenth field, is 0x0107000D and not
        /// 0x01070013; 0x01070013 is RevisionServiceAccessorIsNotInitialized, the nineteenth.
        /// </summary>
        public static readonly ErrorCode General = new ErrorCode(ErrorCodeSubCategory.ServerServiceRevisionService, 0x0107000D);
        public static readonly ErrorCode LockInvalidFiles = new ErrorCode(ErrorCodeSubCategory.ServerServiceRevisionService, 0x0107000E);
        public static readonly ErrorCode MismatchServerAddress = new ErrorCode(ErrorCodeSubCategory.ServerServiceRevisionService, 0x0107000F);
        public static readonly ErrorCode NotLocked = new ErrorCode(ErrorCodeSubCategory.ServerServiceRevisionService, 0x01070010);
        public static readonly ErrorCode NotSupportedVersions = new ErrorCode(ErrorCodeSubCategory.ServerServiceRevisionService, 0x01070011);
        public static readonly ErrorCode NotWorkingCopyFolder = new ErrorCode(ErrorCodeSubCategory.ServerServiceRevisionService, 0x01070012);
        public static readonly ErrorCode RevisionServiceAccessorIsNotInitialized = new ErrorCode(ErrorCodeSubCategory.ServerServiceRevisionService, 0x01070013);
        public static readonly ErrorCode SearchRepositoryTargetDoesNotExist = new ErrorCode(ErrorCodeSubCategory.ServerServiceRevisionService, 0x01070014);
        public static readonly ErrorCode TargetDoesNotExistInLatestChangeSet = new ErrorCode(ErrorCodeSubCategory.ServerServiceRevisionService, 0x01070015);
        public static readonly ErrorCode TargetFileDoesNotExist = new ErrorCode(ErrorCodeSubCategory.ServerServiceRevisionService, 0x01070016);
        public static readonly ErrorCode TargetFileIsNotUnderVersionControl = new ErrorCode(ErrorCodeSubCategory.ServerServiceRevisionService, 0x01070017);
        public static readonly ErrorCode TargetIsNotFoundInSpecifiedRange = new ErrorCode(ErrorCodeSubCategory.ServerServiceRevisionService, 0x01070018);
        public static readonly ErrorCode TreeConflictDiscovered = new ErrorCode(ErrorCodeSubCategory.ServerServiceRevisionService, 0x01070019);
        public static readonly ErrorCode WorkingCopyAccessTimeout = new ErrorCode(ErrorCodeSubCategory.ServerServiceRevisionService, 0x0107001A);
        public static readonly ErrorCode WorkingCopyCannotBeAccessed = new ErrorCode(ErrorCodeSubCategory.ServerServiceRevisionService, 0x0107001B);
        public static readonly ErrorCode WorkingCopyPathIsInvalidFormat = new ErrorCode(ErrorCodeSubCategory.ServerServiceRevisionService, 0x0107001C);
        /// <summary>
        /// llegalLabelId comes last because ordinal order puts a lower-case first letter after
        /// every upper-case one. Placing a new name in alphabetical position would mean renumbering
        /// the fields after it and so changing the values those names stand for; appending it with
        /// 0x0107001E keeps every existing value.
        /// </summary>
        public static readonly ErrorCode llegalLabelId = new ErrorCode(ErrorCodeSubCategory.ServerServiceRevisionService, 0x0107001D);
    }
}
