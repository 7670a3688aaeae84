/*
 * Finds the category of a station from its name: the leading run of uppercase letters A–Z is cut
 * off and looked up in a dictionary the caller supplies. Convert and TryToConvert both go through
 * Find and differ only on a miss: Convert throws a ServiceException with the UnknownStation code,
 * while TryToConvert returns false and sets category to default(T).
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    /// <summary>
    /// 場ごとのカテゴリ分けを行うコンバーター クラスです。
    /// </summary>
    internal static class ProjectStationCategoryConverter
    {
        internal static T Convert<T>(string stationName, IDictionary<string, T> stationCategoryDictionary)
            where T : struct
        {
            T? category = Find<T>(stationName, stationCategoryDictionary);
            if (category != null)
            {
                return category.Value;
            }

            throw new ServiceException(ErrorCodeDetailServerInternalBrowseService.UnknownStation, 
                string.Format(CultureInfo.InvariantCulture, "Unknown station. StationName = {0}.", stationName));
        }
        
        internal static bool TryToConvert<T>(string stationName, IDictionary<string, T> stationCategoryDictionary, out T category)
            where T : struct
        {
            T? convertedCategory = Find<T>(stationName, stationCategoryDictionary);
            if (convertedCategory != null)
            {
                category = convertedCategory.Value;
                return true;
            }

            category = default(T);
            return false;
        }

        private static T? Find<T>(string stationName, IDictionary<string, T> stationCategoryDictionary)
            where T : struct
        {
            // For "SCS0101" the key is "SCS"; a name that starts with a digit or a lowercase
            // letter gives an empty match, and its empty Value is still used as the lookup key.
            Match m = Regex.Match(stationName, @"^[A-Z]+");
            T category;
            if (stationCategoryDictionary.TryGetValue(m.Value, out category))
            {
                return category;
            }

            return null;
        }
    }
}
