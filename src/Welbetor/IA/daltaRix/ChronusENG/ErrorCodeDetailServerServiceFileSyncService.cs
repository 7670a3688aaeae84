namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// The error codes of the file sync service as a whole, client side included, in the sub-category <see cref="ErrorCodeSubCategory.FileSync"/>.
    /// Its detail codes start at 0x010D0000, apart from every other class of codes and above the
    /// svn error codes (see SvnExceptionExtension.CreateErrorCode).
    /// </summary>
    public static class ErrorCodeDetailServerServiceFileSyncService
    {
        public static readonly ErrorCode AlreadyFolderExists = new ErrorCode(ErrorCodeSubCategory.FileSync, 0x010D0001);
        public static readonly ErrorCode DirectoryAccessError = new ErrorCode(ErrorCodeSubCategory.FileSync, 0x010D0002);
        public static readonly ErrorCode FAILED_FILEADDITIONAL_INFORMATION_CREATION = new ErrorCode(ErrorCodeSubCategory.FileSync, 0x010D0003);
        public static readonly ErrorCode FILTER_PARAMETER_OVERFLOW = new ErrorCode(ErrorCodeSubCategory.FileSync, 0x010D0004);
        public static readonly ErrorCode FileAccessError = new ErrorCode(ErrorCodeSubCategory.FileSync, 0x010D0005);
        public static readonly ErrorCode NOTFOUNDROOTPATH = new ErrorCode(ErrorCodeSubCategory.FileSync, 0x010D0006);
        public static readonly ErrorCode PATH_PARAMETER_OVERFLOW = new ErrorCode(ErrorCodeSubCategory.FileSync, 0x010D0007);
        public static readonly ErrorCode ReceiveCancel = new ErrorCode(ErrorCodeSubCategory.FileSync, 0x010D0008);
    }
}
