/*
 * Classifies modpack paths as meta or attachment files, their folders, or Unknown.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack.Enums
{
    public enum ModpackFileCategory
    {
        MetaFile,
        AttachmentFile,
        ModpackFolder,
        AttachmentFolder,
        Unknown,
    }
}
