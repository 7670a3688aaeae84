/*
 * Maps each listed VPFolderFileType value to a fixed file name, using a dictionary that the static
 * constructor fills once. ToFileName exposes that lookup as an extension method. Callers get the
 * file name, not the enum name, and the two can differ in spelling or case.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_.Enums
{
    internal static class VPFolderFileTypeExtention
    {
        private static IDictionary<VPFolderFileType, string> vpFolderFileTypeAndName;

        /// <summary>
        /// Runs once, before the first ToFileName call; the twelve entries added here are the only
        /// values the lookup can resolve.
        /// </summary>
        static VPFolderFileTypeExtention()
        {
            vpFolderFileTypeAndName = new Dictionary<VPFolderFileType, string>();
            vpFolderFileTypeAndName[VPFolderFileType.FbSymbol           ] = "FbSymbol.s";
            vpFolderFileTypeAndName[VPFolderFileType.LcSymbol           ] = "LcSymbol.s";
            vpFolderFileTypeAndName[VPFolderFileType.EngUnit            ] = "EngUnit.txt";
            vpFolderFileTypeAndName[VPFolderFileType.InstLabel          ] = "InstLabel.txt";
            vpFolderFileTypeAndName[VPFolderFileType.GuideLineEnvDraw   ] = "GuidelineEnvDraw.txt";
            vpFolderFileTypeAndName[VPFolderFileType.GuideLineEnvLC     ] = "GuidelineEnvLC.txt";      
            vpFolderFileTypeAndName[VPFolderFileType.ChEnvSettings      ] = "ChEnvSettings.txt";
            vpFolderFileTypeAndName[VPFolderFileType.AlmStsLabel        ] = "AlmStsLabel.edf";
            vpFolderFileTypeAndName[VPFolderFileType.AlmTbl             ] = "AlmTbl.edf";
            vpFolderFileTypeAndName[VPFolderFileType.SysStsLabel        ] = "SysStsLabel.edf";
            vpFolderFileTypeAndName[VPFolderFileType.UserSec            ] = "UserSec.xml";            
            vpFolderFileTypeAndName[VPFolderFileType.BlkStsLabel        ] = "BlkStsLabel.edf";
            
        }

        /// <summary>
        /// Uses the dictionary indexer, so a value with no entry throws KeyNotFoundException
        /// instead of returning null.
        /// </summary>
        internal static string ToFileName(this VPFolderFileType vpFolderFileType)
        {
            return vpFolderFileTypeAndName[vpFolderFileType];
        }
    }
}
