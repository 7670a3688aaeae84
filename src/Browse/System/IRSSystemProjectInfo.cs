/*
 * Describes one system project by id, name, comment, location string and related Urp.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    public interface IRSSystemProjectInfo
    {
        SystemProjectId Id { get; }
        SystemProjectName Name { get; }
        string Comment { get; }
        string LocationOfSystemProject { get; }
        Urp RelatedUrp { get; }
    }
}
