/*
 * One sequence library assignment: station, FCS sequence library file Urp and a string modified
 * token.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation
{
    public interface ISequenceLibraryAssignment
    {
        SystemStationId SystemStationId { get; }
        Urp FCSSequenceLibraryFileUrp { get; }
        string LastModifiedToken { get; }
    }
}
