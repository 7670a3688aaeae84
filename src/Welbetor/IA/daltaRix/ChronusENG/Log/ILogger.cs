using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Log
{
    /// <summary>
    /// Writes log lines of one source at the levels Debug, Info, Warn and Error.
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// Writes a debug message.
        /// </summary>
        /// <param name="message">The message, written as it is.</param>
        void Debug(string message);

        /// <summary>
        /// Writes a debug message made from a composite format string.
        /// </summary>
        /// <param name="format">The composite format string.</param>
        /// <param name="args">The values to format.</param>
        void Debug(string format, params object[] args);

        /// <summary>
        /// Writes a debug message together with an exception.
        /// </summary>
        /// <param name="target">What failed.</param>
        /// <param name="exception">The exception.</param>
        void Debug(string target, Exception exception);

        /// <summary>
        /// Writes an information message.
        /// </summary>
        /// <param name="message">The message, written as it is.</param>
        void Info(string message);

        /// <summary>
        /// Writes an information message made from a composite format string.
        /// </summary>
        /// <param name="format">The composite format string.</param>
        /// <param name="args">The values to format.</param>
        void Info(string format, params object[] args);

        /// <summary>
        /// Writes an information message together with an exception.
        /// </summary>
        /// <param name="target">What failed.</param>
        /// <param name="exception">The exception.</param>
        void Info(string target, Exception exception);

        /// <summary>
        /// Writes a warning.
        /// </summary>
        /// <param name="message">The message, written as it is.</param>
        void Warn(string message);

        /// <summary>
        /// Writes a warning made from a composite format string.
        /// </summary>
        /// <param name="format">The composite format string.</param>
        /// <param name="args">The values to format.</param>
        void Warn(string format, params object[] args);

        /// <summary>
        /// Writes a warning together with an exception.
        /// </summary>
        /// <param name="target">What failed.</param>
        /// <param name="exception">The exception.</param>
        void Warn(string target, Exception exception);

        /// <summary>
        /// Writes an error.
        /// </summary>
        /// <param name="message">The message, written as it is.</param>
        void Error(string message);

        /// <summary>
        /// Writes an error made from a composite format string.
        /// </summary>
        /// <param name="format">The composite format string.</param>
        /// <param name="args">The values to format.</param>
        void Error(string format, params object[] args);

        /// <summary>
        /// Writes an error together with an exception.
        /// </summary>
        /// <param name="target">What failed.</param>
        /// <param name="exception">The exception.</param>
        void Error(string target, Exception exception);
    }
}
