/*
 * Cached configuration of an RS project station: its name, its RSProjectStationCategory, the
 * station type string used in RS, an alias, and the editor it supports.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    public interface IRSStationConfigurationCache
    {
        #region プロパティ

        StationName Name { get; }
        RSProjectStationCategory Category { get; }
        string StationTypeInRS { get; }
        string AliasName { get; }
        StationSupportedEditors SupportedEditor { get; }
        #endregion
    }
}
