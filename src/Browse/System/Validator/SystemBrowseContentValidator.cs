namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Validator
{
    internal class SystemBrowseContentValidator
    {
        #region Static Method

        /// <summary>
        /// Validate that the length of search text is inside range.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool ValidateForSearchByName(string value)
        {
            // A null value throws NullReferenceException; a length equal to the maximum is still
            // accepted.
            if (value.Length > ServerDefinition.Range.MaxLengthSystemSearchString)
            {
                return false;
            }

            return true;
        }
        #endregion
    }
}
