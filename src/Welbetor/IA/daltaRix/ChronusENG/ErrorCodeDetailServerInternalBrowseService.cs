/*
 * Holds the 17 fixed error codes of the browse service as shared static ErrorCode instances in one
 * sub-category. Detail values carry 0x0108 in the upper 16 bits and count from 0x0001 to 0x0011 in
 * the lower 16, in the ordinal order of the field names. Codes are told apart only by sub-category
 * and detail, so each field needs its own detail value, and any code with the same two values
 * equals the field.
 */
namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// The error codes of the server's browse service, in the sub-category <see cref="ErrorCodeSubCategory.BrowseService"/>.
    /// Its detail codes start at 0x01080000, apart from every other class of codes and above the
    /// svn error codes (see SvnExceptionExtension.CreateErrorCode).
    /// </summary>
    public static class ErrorCodeDetailServerInternalBrowseService
    {
        /// <summary>
        /// The three IdMisMatch codes take 0x01 to 0x03 in the lower word, and the NotFound codes
        /// take 0x04 to 0x10.
        /// </summary>
        public static readonly ErrorCode IdMisMatchApplicationModule = new ErrorCode(ErrorCodeSubCategory.BrowseService, 0x01080001);
        public static readonly ErrorCode IdMisMatchApplicationNode = new ErrorCode(ErrorCodeSubCategory.BrowseService, 0x01080002);
        public static readonly ErrorCode IdMisMatchClassModule = new ErrorCode(ErrorCodeSubCategory.BrowseService, 0x01080003);
        public static readonly ErrorCode NotFoundApplicationModule = new ErrorCode(ErrorCodeSubCategory.BrowseService, 0x01080004);
        public static readonly ErrorCode NotFoundApplicationNode = new ErrorCode(ErrorCodeSubCategory.BrowseService, 0x01080005);
        public static readonly ErrorCode NotFoundClassModule = new ErrorCode(ErrorCodeSubCategory.BrowseService, 0x01080006);
        public static readonly ErrorCode NotFoundClassNode = new ErrorCode(ErrorCodeSubCategory.BrowseService, 0x01080007);
        public static readonly ErrorCode NotFoundDocument = new ErrorCode(ErrorCodeSubCategory.BrowseService, 0x01080008);
        public static readonly ErrorCode NotFoundGroupClassModule = new ErrorCode(ErrorCodeSubCategory.BrowseService, 0x01080009);
        public static readonly ErrorCode NotFoundLogicalGroup = new ErrorCode(ErrorCodeSubCategory.BrowseService, 0x0108000A);
        /// <summary>
        /// NotFoundLogicalGroupOrIoTag (0x0B) differs in detail from NotFoundLogicalGroup (0x0A). A
        /// check for one of them never matches the other.
        /// </summary>
        public static readonly ErrorCode NotFoundLogicalGroupOrIoTag = new ErrorCode(ErrorCodeSubCategory.BrowseService, 0x0108000B);
        public static readonly ErrorCode NotFoundModpack = new ErrorCode(ErrorCodeSubCategory.BrowseService, 0x0108000C);
        public static readonly ErrorCode NotFoundSystemDrawingModule = new ErrorCode(ErrorCodeSubCategory.BrowseService, 0x0108000D);
        public static readonly ErrorCode NotFoundSystemProject = new ErrorCode(ErrorCodeSubCategory.BrowseService, 0x0108000E);
        public static readonly ErrorCode NotFoundSystemStation = new ErrorCode(ErrorCodeSubCategory.BrowseService, 0x0108000F);
        public static readonly ErrorCode NotFoundTemplate = new ErrorCode(ErrorCodeSubCategory.BrowseService, 0x01080010);
        /// <summary>
        /// The text form of this code ends in "-01080011". Its hash is the sub-category shifted
        /// left by 16 bits, XORed with 0x01080011.
        /// </summary>
        public static readonly ErrorCode UnknownStation = new ErrorCode(ErrorCodeSubCategory.BrowseService, 0x01080011);
    }
}
