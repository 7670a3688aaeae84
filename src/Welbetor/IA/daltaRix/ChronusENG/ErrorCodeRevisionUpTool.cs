namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// The error codes of the database revision-up tool, in the sub-category
    /// <see cref="ErrorCodeSubCategory.ProjectManagementService"/>, whose table they share.
    /// Its detail codes start at 0x010E0000, apart from every other class of codes and above the
    /// svn error codes (see SvnExceptionExtension.CreateErrorCode).
    /// </summary>
    public static class ErrorCodeRevisionUpTool
    {
        public static readonly ErrorCode DatabaseDoesNotFound = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x010E0001);
        public static readonly ErrorCode DatabaseRevisionCannotSerialize = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x010E0002);
        public static readonly ErrorCode FailedInRevisionUp = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x010E0003);
        public static readonly ErrorCode FolderDoesNotExist = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x010E0004);
        public static readonly ErrorCode HooksFilesAreNotFound = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x010E0005);
        public static readonly ErrorCode InvalidOptions = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x010E0006);
        public static readonly ErrorCode ProjectFolderDoesNotFound = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x010E0007);
        public static readonly ErrorCode ProjectRegistrationCannotSerialize = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x010E0008);
        public static readonly ErrorCode UnknownDatabaseRevision = new ErrorCode(ErrorCodeSubCategory.ProjectManagementService, 0x010E0009);
    }
}
