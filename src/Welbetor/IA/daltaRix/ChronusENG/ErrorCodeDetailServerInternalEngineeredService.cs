namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// The error codes of the server's engineered service, in the sub-category <see cref="ErrorCodeSubCategory.EngineeredService"/>.
    /// Its detail codes start at 0x010A0000, apart from every other class of codes and above the
    /// svn error codes (see SvnExceptionExtension.CreateErrorCode).
    /// </summary>
    public static class ErrorCodeDetailServerInternalEngineeredService
    {
        public static readonly ErrorCode EngineeredInvalidFileFormat = new ErrorCode(ErrorCodeSubCategory.EngineeredService, 0x010A0001);
    }
}
