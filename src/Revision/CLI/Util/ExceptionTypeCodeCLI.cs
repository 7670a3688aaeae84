namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.CLI.Util
{
    /// <summary>
    /// The kind of exception that stopped the revision channel while svn was using it; it travels
    /// to the svn client inside the message of a <see cref="ExceptionHandlerCLI.REVISION_WCF_ERROR_CODE"/> error.
    /// </summary>
    public enum ExceptionTypeCodeCLI
    {
        GENERAL_SVN,
        General,
        Timeout,
        EndPointNotFound,
        SecurityAccessDenied,
        Communication,
    }
}
