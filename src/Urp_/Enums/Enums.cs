/*
 * Enumerations that pick a numbered segment folder for a field device I/O module, and a kind of
 * common file in a VP folder.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_.Enums
{
    public enum IOModuleForFieldDeviceFolderType
    {
        /// <summary>
        /// None is 0, so it is the default value of the enum.
        /// </summary>
        None = 0,
        Segment1 = 1,
        Segment2 = 2,
        Segment3 = 3,
        Segment4 = 4
    }

    public enum VPFolderFileType
    {
        FbSymbol,
        LcSymbol,
        EngUnit,
        InstLabel,
        GuideLineEnvDraw,
        GuideLineEnvLC,
        ChEnvSettings,
        AlmStsLabel,
        AlmTbl,
        SysStsLabel,
        UserSec,
        BlkStsLabel
    }
}
