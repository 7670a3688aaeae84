/*
 * Describes one HIS trend by name and related Urp.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    public interface IHISTrendInfo
    {
        string Name { get; }
        Urp RelatedUrp { get; }
    }
}
