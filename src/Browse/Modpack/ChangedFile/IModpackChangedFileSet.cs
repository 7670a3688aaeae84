/*
 * Extends IChangedFileSet with a holder of modpack-specific changed file entry info.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack.ChangedFile
{
    public interface IModpackChangedFileSet : IChangedFileSet
    {
        ModpackChangedFileInfoHolder ModpackEntryInfoHolder { get; } 
    }
}
