/*
 * Holds the 17 fixed error codes of the client-side access library as shared static ErrorCode
 * instances, all in one sub-category. Each detail value has 0x0101 in its upper 16 bits and a
 * running number from 0x0001 to 0x0011 in the lower 16, assigned in the ordinal order of the field
 * names. ErrorCode compares only sub-category and detail, so a code built anew or read by
 * ErrorCode.Parse with the same values equals the field.
 */
namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// The error codes of the client-side access library, in the sub-category <see cref="ErrorCodeSubCategory.ServerAccessLib"/>.
    /// Its detail codes start at 0x01010000, apart from every other class of codes and above the
    /// svn error codes (see SvnExceptionExtension.CreateErrorCode).
    /// </summary>
    public static class ErrorCodeDetailServerAccessLib
    {
        /// <summary>
        /// ToString of this code ends in "-01010001", because the detail is written as 8 uppercase
        /// hexadecimal digits after the 4-digit sub-category.
        /// </summary>
        public static readonly ErrorCode AccessDenied = new ErrorCode(ErrorCodeSubCategory.ServerAccessLib, 0x01010001);
        public static readonly ErrorCode AccessIncompatibleServer = new ErrorCode(ErrorCodeSubCategory.ServerAccessLib, 0x01010002);
        public static readonly ErrorCode CommunicationError = new ErrorCode(ErrorCodeSubCategory.ServerAccessLib, 0x01010003);
        public static readonly ErrorCode EndpointNotFound = new ErrorCode(ErrorCodeSubCategory.ServerAccessLib, 0x01010004);
        public static readonly ErrorCode FailedToGetProductVersionsFromRegistry = new ErrorCode(ErrorCodeSubCategory.ServerAccessLib, 0x01010005);
        public static readonly ErrorCode IoError = new ErrorCode(ErrorCodeSubCategory.ServerAccessLib, 0x01010006);
        public static readonly ErrorCode OfflineModeAccess = new ErrorCode(ErrorCodeSubCategory.ServerAccessLib, 0x01010007);
        public static readonly ErrorCode ProjectCacheCollapsed = new ErrorCode(ErrorCodeSubCategory.ServerAccessLib, 0x01010008);
        public static readonly ErrorCode ProjectCacheMismatch = new ErrorCode(ErrorCodeSubCategory.ServerAccessLib, 0x01010009);
        /// <summary>
        /// 0x0101000A is the tenth code, and its text form ends in "-0101000A". ErrorCode.Parse
        /// also reads the lowercase "0101000a" to the same value.
        /// </summary>
        public static readonly ErrorCode ProjectIsNotFound = new ErrorCode(ErrorCodeSubCategory.ServerAccessLib, 0x0101000A);
        public static readonly ErrorCode SvnSqliteError = new ErrorCode(ErrorCodeSubCategory.ServerAccessLib, 0x0101000B);
        public static readonly ErrorCode Timeout = new ErrorCode(ErrorCodeSubCategory.ServerAccessLib, 0x0101000C);
        public static readonly ErrorCode TypeIsNotAccessorInterface = new ErrorCode(ErrorCodeSubCategory.ServerAccessLib, 0x0101000D);
        public static readonly ErrorCode TypeIsNotSystemProjectServiceAccessorManager = new ErrorCode(ErrorCodeSubCategory.ServerAccessLib, 0x0101000E);
        public static readonly ErrorCode UnauthorizedAccess = new ErrorCode(ErrorCodeSubCategory.ServerAccessLib, 0x0101000F);
        public static readonly ErrorCode Unhandle = new ErrorCode(ErrorCodeSubCategory.ServerAccessLib, 0x01010010);
        /// <summary>
        /// This is the highest detail in use here. A new code needs an unused value, because a
        /// repeated one would make two fields compare equal.
        /// </summary>
        public static readonly ErrorCode WorkingCopyHasSomeFilesButDoesNotHaveDotSvn = new ErrorCode(ErrorCodeSubCategory.ServerAccessLib, 0x01010011);
    }
}
