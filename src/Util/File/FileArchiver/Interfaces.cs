/*
 * Archive, unarchive and inspect operations that report to a progress callback, which can cancel
 * the work. The options carry a password through an internal interface.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Util.File.FileArchiver
{
    internal interface IBasicArchiveOption
    {
        string Password { get; }
    }

    public interface IFileArchiver
    {
        ArchivedFileProperty GetPropertyOfArchivedFile(string path);
        void Archive(string src, string dest, ArchiveOption option, ProgressUpdateEventHandler progress);
        void Unarchive(string src, string dest, UnarchiveOption option, ProgressUpdateEventHandler progress);
    }
}
