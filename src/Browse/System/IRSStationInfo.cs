/*
 * Describes one station. It records the station's names as used in the station configuration and
 * in project attributes, its category, type strings, alias and comment, and its supported editors.
 * It has three related Urps, for the station, its source and its project. It also holds the
 * project attributes, DB and create revisions, and a PROFISAFE certification flag.
 */
using Welbetor.IA.daltaRix.ChronusENG.DataModel.SCSProject.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    public interface IRSStationInfo
    {
        StationName Name { get; }
        StationName NameInStnConf { get; }
        RSProjectStationCategory Category { get; }
        string StationType { get; }
        string StationTypeInRS { get; }
        string AliasName { get; }
        string Comment { get; }
        StationSupportedEditors SupportedEditor { get; }
        Urp RelatedUrp { get; }
        Urp SourceRelatedUrp { get; }
        Urp ProjectRelatedUrp { get; }
        StationName NameInProjectAtr { get; }
        ProjectAttributes Attribute { get; }
        string DBRevision { get; }
        string CreateRevision { get; }
        bool IsProfisafeCertified { get; }
    }
}
