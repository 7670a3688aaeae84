namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// The error codes of the browse service as a whole, client side included, in the sub-category <see cref="ErrorCodeSubCategory.ServerServiceBrowseService"/>.
    /// Its detail codes start at 0x01090000, apart from every other class of codes and above the
    /// svn error codes (see SvnExceptionExtension.CreateErrorCode).
    /// </summary>
    public static class ErrorCodeDetailServerServiceBrowseService
    {
        public static readonly ErrorCode ArgumentOutOfRangeApplicationSearchByName = new ErrorCode(ErrorCodeSubCategory.ServerServiceBrowseService, 0x01090001);
        public static readonly ErrorCode ArgumentOutOfRangeApplicationSearchByTagName = new ErrorCode(ErrorCodeSubCategory.ServerServiceBrowseService, 0x01090002);
        public static readonly ErrorCode ArgumentOutOfRangeClassModuleSearchByName = new ErrorCode(ErrorCodeSubCategory.ServerServiceBrowseService, 0x01090003);
        public static readonly ErrorCode ArgumentOutOfRangeGroupClassModuleSearchByName = new ErrorCode(ErrorCodeSubCategory.ServerServiceBrowseService, 0x01090004);
        public static readonly ErrorCode ArgumentOutOfRangeSystemSearchByColumnValue = new ErrorCode(ErrorCodeSubCategory.ServerServiceBrowseService, 0x01090005);
        public static readonly ErrorCode ArgumentOutOfRangeSystemSearchByName = new ErrorCode(ErrorCodeSubCategory.ServerServiceBrowseService, 0x01090006);
        public static readonly ErrorCode InvalidModpackProperty = new ErrorCode(ErrorCodeSubCategory.ServerServiceBrowseService, 0x01090007);
    }
}
