using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.Validator
{
    /// <summary>
    /// Represents the validator of the content of the application browser.
    /// </summary>
    internal class ApplicationBrowseContentValidator
    {
        /// <summary>
        /// Validates the specified search string.
        /// </summary>
        /// <param name="value">The value of the search string.</param>
        /// <returns>
        /// true when the specified value is valid;
        /// otherwise, false.
        /// </returns>
        public static bool ValidateForSearchByName(string value)
        {
            ArgumentChecker.CheckNull(value, "value");

            // The limit is inclusive, so a string exactly at the maximum length is valid. The
            // empty string passes.
            if (value.Length > ServerDefinition.Range.MaxLengthApplicationSearchString)
            {
                return false;
            }

            return true;
        }

       /// <summary>
        /// Validates the specified tag name search string.
        /// </summary>
        /// <param name="value">The value of the tag name search string.</param>
        /// <returns>
        /// true when the specified value is valid;
        /// otherwise, false.
        /// </returns>
        public static bool ValidateForSearchByTagName(string value)
        {
            ArgumentChecker.CheckNull(value, "value");

            // The same inclusive rule applies here, but with the separate tag name limit.
            if (value.Length > ServerDefinition.Range.MaxLengthApplicationTagNameSearchString)
            {
                return false;
            }

            return true;
        }
    }
}
