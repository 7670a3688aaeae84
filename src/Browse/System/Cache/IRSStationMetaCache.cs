/*
 * Cached metadata for an RS station, holding only its station type string.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    public interface IRSStationMetaCache
    {
        string StationType { get; }
    }
}
