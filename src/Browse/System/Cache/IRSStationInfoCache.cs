/*
 * Gathers the cached parts of one RS station under its name: meta, configuration, project
 * attribute, project property, and safety data. It also offers two existence checks, one against
 * the target system and one against the system.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    public interface IRSStationInfoCache
    {
        #region Property
        StationName Name { get; }

        IRSStationMetaCache StnMetaCache { get; }

        IRSStationConfigurationCache StnConfCache { get; }

        IRSProjectAttributeCache ProjectAtrCache { get; }

        IRSProjectPropertyCache ProjectPropCache { get; }

        RSStationSafetyDataCache StnSafetyDataCache { get; }
        #endregion

        #region Method
        bool ExistStationInTargetSystem();

        bool ExistStationInSystem();
        #endregion
    }
}
