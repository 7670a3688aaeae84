/*
 * Filters changed repository entries before storing them. Only non-null entries that are files or
 * directories and whose path IndicatesModpack reaches ModpackChangedFileInfoHolder. Any other
 * entry is dropped without an error.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack.ChangedFile
{
    public class ModpackChangedFileSet : IModpackChangedFileSet, IChangedFileSet
    {
        public ModpackChangedFileInfoHolder ModpackEntryInfoHolder { get; private set; }

        public ModpackChangedFileSet()
        {
            ModpackEntryInfoHolder = new ModpackChangedFileInfoHolder();
        }

        public void Register(RepositoryEntryInfo changedFile)
        {
            if (!Needs(changedFile))
            {
                return;
            }
            ModpackEntryInfoHolder.Register(changedFile);
        }


        private bool Needs(RepositoryEntryInfo changedFile)
        {
            if (changedFile == null)
                return false;
            if (changedFile.NodeKind != NodeKind.File && changedFile.NodeKind != NodeKind.Directory)
                return false;
            if (!changedFile.Path.IndicatesModpack())
                return false;

            return true;
        }
    }
}
