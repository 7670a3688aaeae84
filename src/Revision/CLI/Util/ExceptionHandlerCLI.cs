using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.CLI.Util
{
    /// <summary>
    /// Carries an exception of the revision channel through svn: the channel's failure becomes an
    /// svn error with <see cref="REVISION_WCF_ERROR_CODE"/> whose message names the exception, and
    /// <see cref="GetErrorFromMessage"/> reads it back on the client side.
    /// </summary>
    public static class ExceptionHandlerCLI
    {
        /// <summary>The svn error code of a failure of the revision channel (outside Subversion's own codes).</summary>
        public const int REVISION_WCF_ERROR_CODE = 250001;

        private static readonly Regex MessagePattern = new Regex(@"RevisionWCFError\[(?<code>[A-Za-z_]+)\]\[(?<type>[^\]]*)\]");

        /// <summary>The message that carries <paramref name="exception"/> through svn.</summary>
        public static string CreateErrorMessage(Exception exception)
        {
            ExceptionTypeCodeCLI code = ExceptionTypeCodeCLI.General;
            if (exception is System.TimeoutException) { code = ExceptionTypeCodeCLI.Timeout; }
            else if (exception is System.ServiceModel.EndpointNotFoundException) { code = ExceptionTypeCodeCLI.EndPointNotFound; }
            else if (exception is System.ServiceModel.Security.SecurityAccessDeniedException) { code = ExceptionTypeCodeCLI.SecurityAccessDenied; }
            else if (exception is System.ServiceModel.CommunicationException) { code = ExceptionTypeCodeCLI.Communication; }

            return string.Format(CultureInfo.InvariantCulture, "RevisionWCFError[{0}][{1}] {2}", code, exception.GetType().FullName, exception.Message);
        }

        /// <summary>
        /// Reads the exception type name and its kind from an error message; false when the
        /// message does not carry them.
        /// </summary>
        public static bool GetErrorFromMessage(ref string type, ref ExceptionTypeCodeCLI typeCode, string message)
        {
            if (string.IsNullOrEmpty(message))
            {
                return false;
            }

            Match match = MessagePattern.Match(message);
            ExceptionTypeCodeCLI code;
            if (!match.Success || !Enum.TryParse(match.Groups["code"].Value, out code))
            {
                return false;
            }

            type = match.Groups["type"].Value;
            typeCode = code;
            return true;
        }
    }
}
