namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Validator
{
    using global::System;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

    /// <summary>
    /// Class Browse content validator.
    /// </summary>
    internal class ClassBrowseContentValidator
    {
        /// <summary>
        /// Validation for Class module and Group class module search by name.
        /// </summary>
        /// <param name="value">Module name string value.</param>
        /// <returns>True if the input length is equal or less than the maximum search string length.</returns>
        /// <exception cref="ArgumentNullException">
        /// Thrown when:
        ///   value is null.
        /// </exception>
        public static bool ValidateForSearchByName(string value)
        {
            // A null value throws instead of returning false, so callers must pass an empty
            // string, not null, for "no filter".
            ArgumentChecker.CheckNull(value, nameof(value));

            // The limit is inclusive: a string exactly the maximum length is accepted.
            if (value.Length > ServerDefinition.Range.MaxLengthClassSearchString)
            {
                return false;
            }

            return true;
        }
    }
}
