using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Log
{
    /// <summary>
    /// Hands out the loggers, one per name.
    /// </summary>
    public sealed class LoggerManager
    {
        /// <summary>
        /// The only instance.
        /// </summary>
        public static readonly LoggerManager Instance = new LoggerManager();

        private LoggerManager()
        {
        }

        /// <summary>
        /// Gets the logger of the given name.
        /// </summary>
        /// <param name="name">The name written on every line, usually the class name.</param>
        /// <returns>The logger.</returns>
        public ILogger GetLogger(string name)
        {
            return new TraceLogger(name);
        }

        /// <summary>
        /// Gets the logger named after the class of the given object.
        /// </summary>
        /// <param name="obj">The object that logs.</param>
        /// <returns>The logger.</returns>
        public ILogger GetLoggerByObject(object obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException("obj");
            }
            return GetLogger(obj.GetType().Name);
        }
    }
}
