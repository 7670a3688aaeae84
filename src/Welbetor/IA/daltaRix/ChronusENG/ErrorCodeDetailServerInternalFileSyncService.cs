namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// The error codes of the server's file sync service, in the sub-category <see cref="ErrorCodeSubCategory.FileSync"/>.
    /// Its detail codes start at 0x010C0000, apart from every other class of codes and above the
    /// svn error codes (see SvnExceptionExtension.CreateErrorCode).
    /// </summary>
    public static class ErrorCodeDetailServerInternalFileSyncService
    {
        public static readonly ErrorCode FILESYNC_ADAPTER_INTERNAL = new ErrorCode(ErrorCodeSubCategory.FileSync, 0x010C0001);
        public static readonly ErrorCode FILESYNC_BUSY_STATE = new ErrorCode(ErrorCodeSubCategory.FileSync, 0x010C0002);
        public static readonly ErrorCode FILESYNC_DATA_NOTFOUND = new ErrorCode(ErrorCodeSubCategory.FileSync, 0x010C0003);
        public static readonly ErrorCode FILESYNC_DUPLICATED_ROOTPATH = new ErrorCode(ErrorCodeSubCategory.FileSync, 0x010C0004);
        public static readonly ErrorCode FILESYNC_OUT_OF_RANGE_FOR_MAX_SYNCPROJECT = new ErrorCode(ErrorCodeSubCategory.FileSync, 0x010C0005);
        public static readonly ErrorCode FILESYNC_REQUESTHANDLER_INTERNAL = new ErrorCode(ErrorCodeSubCategory.FileSync, 0x010C0006);
        public static readonly ErrorCode FILESYNC_SYNCID_NOT_REGISTERED = new ErrorCode(ErrorCodeSubCategory.FileSync, 0x010C0007);
        public static readonly ErrorCode FileSyncAccessViolation = new ErrorCode(ErrorCodeSubCategory.FileSync, 0x010C0008);
    }
}
