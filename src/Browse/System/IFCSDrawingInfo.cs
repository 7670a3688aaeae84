/*
 * Describes one FCS drawing by name, generation status and change set id. Its Urp depends on the
 * DrawingFileType requested.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    public interface IFCSDrawingInfo
    {
        string Name { get; }
        string GenerationStatus { get; }
        Urp GetRelatedUrp(DrawingFileType type);
        ChangeSetId ChangeSetId { get; }
    }
}
