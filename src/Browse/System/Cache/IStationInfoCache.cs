/*
 * Cached VP project station record whose members match IStationInfo except the three Urp
 * properties; CreateStation in ISystemBrowseContentCreator takes one of these and returns an
 * IStationInfo.
 */
using Welbetor.IA.daltaRix.ChronusENG.DataModel.VPProject.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    public interface IStationInfoCache
    {
        #region Property

        StationName Name { get; }
        VPProjectStationCategory Category { get; }
        string StationType { get; }
        string StationTypeInVP { get; }
        string AliasName { get; }
        string Comment { get; }
        StationSupportedEditors SupportedEditor { get; }
        bool DefineSeqLibOnADSuite { get; }
        #endregion
    }
}
