/*
 * RS binding of the generic station converter. Its dictionary holds one entry, the name of
 * RSProjectStationCategory.SCS, so "SCS0101" converts to SCS while "SCSX01" (prefix "SCSX") does
 * not.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    /// <summary>
    /// 場ごとのカテゴリ分けを行うコンバーター クラスです。
    /// </summary>
    public static class RSProjectStationCategoryConverter
    {
        /// <summary>
        /// Keys are built with ToString, so each key is the enum member's name.
        /// </summary>
        private static IDictionary<string, RSProjectStationCategory> stationCategoryDictionary = new Dictionary<string, RSProjectStationCategory>() 
        {
            { RSProjectStationCategory.SCS.ToString(), RSProjectStationCategory.SCS }, 
        };

        public static RSProjectStationCategory Convert(string stationName)
        {
            return ProjectStationCategoryConverter.Convert(stationName, stationCategoryDictionary);
        }

        public static RSProjectStationCategory Convert(StationName stationName)
        {
            // Converts using the station's Name text.
            return Convert(stationName.Name);
        }

        public static bool TryToConvert(string stationName, out RSProjectStationCategory category)
        {
            return ProjectStationCategoryConverter.TryToConvert(stationName, stationCategoryDictionary, out category);
        }
    }
}
