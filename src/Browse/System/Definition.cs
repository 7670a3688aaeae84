using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    /// <summary>
    /// represents the definitions about browse of file system(VP, RS, or other).
    /// </summary>
    public static class Definition
    {
        /// <summary>
        /// Station Def
        /// </summary>
        public static class Station
        {
            /// <summary>
            /// FCS categories
            /// </summary>
            public static readonly IList<VPProjectStationCategory> FcsCategories =
                new List<VPProjectStationCategory>()
                {
                    VPProjectStationCategory.FCS
                };

            /// <summary>
            /// HIS categories
            /// </summary>
            public static readonly IList<VPProjectStationCategory> HisCategories =
                new List<VPProjectStationCategory>()
                {
                    VPProjectStationCategory.HIS
                };

            /// <summary>
            /// OtherType categories
            /// </summary>
            public static readonly IList<VPProjectStationCategory> OtherCategories =
                new List<VPProjectStationCategory>()
                {
                    VPProjectStationCategory.BCV,
                    VPProjectStationCategory.BCVO,
                    VPProjectStationCategory.BCVU,
                    VPProjectStationCategory.CGW,
                    VPProjectStationCategory.SCS,
                    VPProjectStationCategory.STN
                };

            /// <summary>
            /// SCS categories
            /// </summary>
            public static readonly IList<RSProjectStationCategory> ScsCategories = 
                new List<RSProjectStationCategory>()
                {
                    RSProjectStationCategory.SCS
                };

        }


    }
}
