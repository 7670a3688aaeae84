/*
 * Abstractions for starting processes. An executor runs with arguments and returns an int, a
 * wrapper mirrors the Process.Start overloads, and a handler passes text messages.
 */
using System.Diagnostics;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Util.Diagnostics
{
    public interface IProcessExecutor
    {
        /// <summary>
        /// Arguments default to an empty string, so callers may omit them.
        /// </summary>
        int Execute(string arguments = "");
    }

    public interface IProcessStartWrapper
    {
        Process Start(ProcessStartInfo startInfo);
        Process Start(string fileName);
        Process Start(string fileName, string arguments);
        /// <summary>
        /// The credential overloads take the password as a SecureString, along with a user name and
        /// a domain.
        /// </summary>
        Process Start(string fileName, string userName, System.Security.SecureString password, string domain);
        Process Start(string fileName, string arguments, string userName, System.Security.SecureString password, string domain);
    }

    public delegate void ProcessExecutorEventHandler(object sender, string message);
}
