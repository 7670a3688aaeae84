namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// The error codes of the server's revision service, in the sub-category <see cref="ErrorCodeSubCategory.RevisionService"/>.
    /// Its detail codes start at 0x01060000, apart from every other class of codes and above the
    /// svn error codes (see SvnExceptionExtension.CreateErrorCode).
    /// </summary>
    public static class ErrorCodeDetailServerInternalRevisionService
    {
        public static readonly ErrorCode AlreadyLocked = new ErrorCode(ErrorCodeSubCategory.RevisionService, 0x01060001);
        public static readonly ErrorCode CancelCommitting = new ErrorCode(ErrorCodeSubCategory.RevisionService, 0x01060002);
        public static readonly ErrorCode ChangeSetIdMismatchInNormalizedDB = new ErrorCode(ErrorCodeSubCategory.RevisionService, 0x01060003);
        public static readonly ErrorCode General = new ErrorCode(ErrorCodeSubCategory.RevisionService, 0x01060004);
        public static readonly ErrorCode NotLocked = new ErrorCode(ErrorCodeSubCategory.RevisionService, 0x01060005);
        public static readonly ErrorCode NotSupportedVersions = new ErrorCode(ErrorCodeSubCategory.RevisionService, 0x01060006);
        public static readonly ErrorCode ProjectFreezed = new ErrorCode(ErrorCodeSubCategory.RevisionService, 0x01060007);
        public static readonly ErrorCode TimeoutWaitingForCommit = new ErrorCode(ErrorCodeSubCategory.RevisionService, 0x01060008);
    }
}
