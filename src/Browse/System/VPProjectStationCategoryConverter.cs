using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    /// <summary>
    /// convert station name to VPProjectStationCategory
    /// </summary>
    public static class VPProjectStationCategoryConverter
    {
        /// <summary>
        /// These station type strings are not enum member names, but they still map to a category
        /// in the table below.
        /// </summary>
        private const string STATION_CGW_TYPE_ACG = "ACG";
        private const string STATION_CGW_TYPE_WAN = "WAN";


        private const string STATION_BCV_TYPE_BCVV = "BCVV";
        private const string STATION_BCV_TYPE_BCVH = "BCVH";
        private const string STATION_BCV_TYPE_BCVL = "BCVL";


        /// <summary>
        /// Keys are the enum member names plus aliases: BCVV, BCVH and BCVL map to BCV, and ACG and
        /// WAN map to CGW. Renaming an enum member changes its key. A duplicate key makes the
        /// initializer's Add throw, which surfaces as a TypeInitializationException on first use of
        /// this class.
        /// </summary>
        private static IDictionary<string, VPProjectStationCategory> stationCategoryDictionary =
            new Dictionary<string, VPProjectStationCategory>()
        {
            {VPProjectStationCategory.FCS.ToString(),     VPProjectStationCategory.FCS},

            {VPProjectStationCategory.HIS.ToString(),     VPProjectStationCategory.HIS},

            {VPProjectStationCategory.BCVO.ToString(),    VPProjectStationCategory.BCVO},
            {VPProjectStationCategory.BCVU.ToString(),    VPProjectStationCategory.BCVU},

            {STATION_BCV_TYPE_BCVV, VPProjectStationCategory.BCV},
            {STATION_BCV_TYPE_BCVH, VPProjectStationCategory.BCV},
            {STATION_BCV_TYPE_BCVL, VPProjectStationCategory.BCV},
            {VPProjectStationCategory.BCV.ToString(),   VPProjectStationCategory.BCV},

            {VPProjectStationCategory.CGW.ToString(),     VPProjectStationCategory.CGW},

            {STATION_CGW_TYPE_ACG, VPProjectStationCategory.CGW},
            {STATION_CGW_TYPE_WAN, VPProjectStationCategory.CGW},

            {VPProjectStationCategory.SCS.ToString(),     VPProjectStationCategory.SCS},
            {VPProjectStationCategory.STN.ToString(),     VPProjectStationCategory.STN},
            {VPProjectStationCategory.UACS.ToString(),    VPProjectStationCategory.UACS},

        };
        /// <summary>
        /// Convert station name to VPProjectStationCategory with throw Exception
        /// </summary>
        /// <param name="stationName">[IN] station name</param>
        /// <returns>VPProjectStationCategory</returns>
        public static VPProjectStationCategory Convert(string stationName)
        {
            return ProjectStationCategoryConverter.Convert(stationName, stationCategoryDictionary);
        }

        /// <summary>
        /// Convert station name to VPProjectStationCategory with throw Exception
        /// </summary>
        /// <param name="stationName">[IN] station name</param>
        /// <returns>VPProjectStationCategory</returns>
        public static VPProjectStationCategory Convert(StationName stationName)
        {
            // stationName must not be null, because its Name is read directly.
            return Convert(stationName.Name);
        }

        /// <summary>
        /// Convert station name to VPProjectStationCategory
        /// </summary>
        /// <param name="stationName">[IN] station name</param>
        /// <param name="category">[OUT] VPProjectStationCategory</param>
        /// <returns>Convert result</returns>
        public static bool TryToConvert(string stationName, out VPProjectStationCategory category)
        {
            return ProjectStationCategoryConverter.TryToConvert(stationName, stationCategoryDictionary, out category);
        }

        /// <summary>
        /// Judge whether the station is supported or not. 
        /// </summary>
        /// <param name="stationName">[IN] station name</param>
        /// <returns>whether the station is supported or not</returns>
        public static bool IsSupported(string stationName)
        {
            VPProjectStationCategory category;
            // This is the same lookup as TryToConvert with the category discarded, so the two
            // always agree.
            return ProjectStationCategoryConverter.TryToConvert(stationName, stationCategoryDictionary, out category);
        }
    }
}
