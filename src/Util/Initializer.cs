/*
 * Sets the process-level No_SQLiteFunctions environment variable unless it already holds a
 * non-empty value, and logs each step through the "Initializer" logger.
 */
using System;
using System.Security;
using Welbetor.IA.daltaRix.ChronusENG.Log;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Util
{
    /// <summary>
    /// 初期化処理を行うクラスです。
    /// </summary>
    public static class Initializer
    {
        /// <summary>
        /// SQLite.Interopの初期化処理を行います。
        /// </summary>
        public static void SetEnvironmentVariables()
        {
            ILogger logger = LoggerManager.Instance.GetLogger("Initializer");
            try
            {
                string noSqliteFunctions = Environment.GetEnvironmentVariable("No_SQLiteFunctions", EnvironmentVariableTarget.Process);
                // Any value already present is kept as it is. Only a null or empty result lets
                // execution reach the assignment below.
                if (string.IsNullOrEmpty(noSqliteFunctions) == false)
                {
                    // 値を取得できたら何もせずに終了する
                    logger.Debug("GetEnvironmentVariable {0}", noSqliteFunctions);
                    return;
                }
            }
            catch (Exception ex)
            {
                // A failure while reading is only logged at debug level. The method then goes on
                // to write the variable.
                logger.Debug("GetEnvironmentVariable", ex);
            }

            try
            {
                string value = "ChronusEng";
                Environment.SetEnvironmentVariable(
                    "No_SQLiteFunctions",
                    value,
                    EnvironmentVariableTarget.Process);
            }
            catch (SecurityException ex)
            {
                // Only a SecurityException is logged before being rethrown. Any other exception
                // from the write propagates without a log entry.
                logger.Error("SetEnvironmentVariable", ex);
                throw;
            }
        }
    }
}
