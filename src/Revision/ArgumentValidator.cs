using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// Defines a collection of methods to validate argument.
    /// </summary>
    internal static class ArgumentValidator
    {
        #region Methods

        #region Validation of path property arguments

        /// <summary>
        /// Determines whether or not to set, set or delete property name and value are proper value.
        /// </summary>
        /// <param name="name">Property name to validate.</param>
        /// <param name="value">>Property value to validate.</param>
        /// <param name="logger">Logger.</param>
        internal static void ValidatePathPropertyArguments(string name, string value, ILogger logger)
        {
            // The name is checked before the value, so when both are out of range the exception
            // reports the name.
            ArgumentValidator.ValidatePathPropertyName(name, logger);
            ArgumentValidator.ValidatePathPropertyValue(value, logger);
        }

        /// <summary>
        /// Determines whether or not to get path property name is proper.
        /// </summary>
        /// <param name="name">Property name to validate.</param>
        /// <param name="logger">Logger.</param>
        internal static void ValidatePathPropertyArguments(string name, ILogger logger)
        {
            ArgumentValidator.ValidatePathPropertyName(name, logger);
        }

        #endregion Validation of path property arguments

        /// <summary>
        /// Determines whether or not to set, set or delete property value is proper value.
        /// </summary>
        /// <param name="logger">Logger.</param>
        /// <param name="name">Argument name to validate.</param>
        /// <param name="value">Argument value to validate.</param>
        /// <param name="errorCode">Error code when the validtion is failed.</param>
        /// <param name="max">Max length.</param>
        /// <param name="min">Min length.</param>
        public static void ValidateString(ILogger logger, string name, string value, ErrorCode errorCode, int max, int min = 1)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value", name + " is null.");
            }

            // With min greater than zero an empty string always fails. With min of zero or less an
            // empty string passes and only the maximum is checked. Null fails in both cases, at
            // the check above.
            if (0 < min)
            {
                // Both bounds are inclusive. For example, with min 1 and max 32, lengths 1 to 32
                // pass and 0 or 33 throw.
                if (string.IsNullOrEmpty(value)
                    || value.Length < min
                    || max < value.Length)
                {
                    var message = string.Format(
                        CultureInfo.CurrentCulture,
                        "Specified argument {0} was out of the range of valid length ({1} - {2}).",
                        name,
                        min,
                        max);
                    // Logged at Debug level only. Callers see the failure through
                    // OutOfRangeException, which carries the given error code.
                    logger.Debug(message);
                    throw new OutOfRangeException(errorCode, message);
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(value)
                    && max < value.Length)
                {
                    var message = string.Format(
                        CultureInfo.CurrentCulture,
                        "Specified argument {0} was out of the range of valid length (maximum length is {1}).",
                        name,
                        max);
                    logger.Debug(message);
                    throw new OutOfRangeException(errorCode, message);
                }

            }
        }

        /// <summary>
        /// Determines whether or not to set, set or delete property name is proper value.
        /// </summary>
        /// <param name="value">Property name to validate.</param>
        /// <param name="logger">Logger.</param>
        private static void ValidatePathPropertyName(string value, ILogger logger)
        {
            const int min = 1;
            // A property name must be 1 to 32 characters long.
            ValidateString(logger, "Property name", value, ErrorCodeDetailServerServiceRevisionService.ArgumentOutOfRangePathPropertyName, ServerDefinition.Range.MaxLengthPathPropertyName, min);
        }

        /// <summary>
        /// Determines whether or not to set, set or delete property value is proper value.
        /// </summary>
        /// <param name="value">Property value to validate.</param>
        /// <param name="logger">Logger.</param>
        private static void ValidatePathPropertyValue(string value, ILogger logger)
        {
            // min is 0 here, so an empty value is accepted. The value may be at most 128
            // characters, but null is still rejected.
            ValidateString(logger, "Property value", value, ErrorCodeDetailServerServiceRevisionService.ArgumentOutOfRangePathPropertyValue, ServerDefinition.Range.MaxLengthPathPropertyValue, 0);
        }
        #endregion Methods
    }
}
