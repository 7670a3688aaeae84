namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// The error codes of the server manager, in the sub-category <see cref="ErrorCodeSubCategory.ServerManager"/>.
    /// Its detail codes start at 0x01040000, apart from every other class of codes and above the
    /// svn error codes (see SvnExceptionExtension.CreateErrorCode).
    /// </summary>
    public static class ErrorCodeDetailServerInternalServerManager
    {
        public static readonly ErrorCode RestartIsRejected = new ErrorCode(ErrorCodeSubCategory.ServerManager, 0x01040001);
    }
}
