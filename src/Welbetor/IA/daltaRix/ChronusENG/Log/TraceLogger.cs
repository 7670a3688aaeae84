using System;
using System.Diagnostics;
using System.Globalization;

namespace Welbetor.IA.daltaRix.ChronusENG.Log
{
    /// <summary>
    /// An <see cref="ILogger"/> that writes through <see cref="Trace"/>, one line per call:
    /// time, level and logger name, then the message.
    /// </summary>
    internal class TraceLogger : ILogger
    {
        private readonly string name;

        /// <summary>
        /// Initializes a new instance of the <see cref="TraceLogger"/> class.
        /// </summary>
        /// <param name="name">The name written on every line.</param>
        internal TraceLogger(string name)
        {
            this.name = name;
        }

        public void Debug(string message) { Write("DEBUG", message); }

        public void Debug(string format, params object[] args) { Write("DEBUG", Format(format, args)); }

        public void Debug(string target, Exception exception) { Write("DEBUG", target + " " + exception); }

        public void Info(string message) { Write("INFO", message); }

        public void Info(string format, params object[] args) { Write("INFO", Format(format, args)); }

        public void Info(string target, Exception exception) { Write("INFO", target + " " + exception); }

        public void Warn(string message) { Write("WARN", message); }

        public void Warn(string format, params object[] args) { Write("WARN", Format(format, args)); }

        public void Warn(string target, Exception exception) { Write("WARN", target + " " + exception); }

        public void Error(string message) { Write("ERROR", message); }

        public void Error(string format, params object[] args) { Write("ERROR", Format(format, args)); }

        public void Error(string target, Exception exception) { Write("ERROR", target + " " + exception); }

        /// <summary>
        /// Formats the message; without values the format string is taken as it is, so braces in
        /// a plain message do no harm.
        /// </summary>
        private static string Format(string format, object[] args)
        {
            if (args == null || args.Length == 0)
            {
                return format;
            }
            return string.Format(CultureInfo.InvariantCulture, format, args);
        }

        private void Write(string level, string message)
        {
            Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss.fff} {1} [{2}] {3}",
                DateTime.Now, level, this.name, message));
        }
    }
}
