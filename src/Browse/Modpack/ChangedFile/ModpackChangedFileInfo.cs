/*
 * Collects the repository entries changed for one modpack id (its folder, its meta file and its
 * attachments) and reduces them to one change type for the whole modpack.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack.ChangedFile
{
    public class ModpackChangedFileInfo
    {
        public ModpackId Id { get; private set; }
        public RepositoryEntryInfo ModpackFolder { get; set; }
        public RepositoryEntryInfo ModpackMetaFile { get; set; }
        public ModpackAttachmentChangedFileInfoHolder AttachmentHolder { get; private set; }

        public ModpackChangedFileInfo(ModpackId id)
        {
            this.Id = id;
            this.ModpackFolder = null;
            this.ModpackMetaFile = null;
            this.AttachmentHolder = new ModpackAttachmentChangedFileInfoHolder();
        }

        public void AddAttachmentFile(RepositoryEntryInfo repoInfo)
        {
            this.AttachmentHolder.Register(repoInfo);
        }

        /// <summary>
        /// The order of priority is a deleted folder, then the meta file's own action, then any
        /// attachment, which means Modify. For example, a meta file with action Add plus
        /// attachments gives Add. A folder entry with action Modify and nothing else gives None,
        /// because the folder only counts when it is deleted.
        /// </summary>
        public ChangeActionType GetChangeType()
        {
            if (this.HasModpackFolder() && this.ModpackFolder.Action == ChangeActionType.Delete)
                return ChangeActionType.Delete;

            if (this.HasMetaFile())
                return this.ModpackMetaFile.Action;

            if (this.AttachmentHolder.HasAttachmentFile())
                return ChangeActionType.Modify;

            return ChangeActionType.None;
        }

        public bool HasMetaFile()
        {
            return this.ModpackMetaFile != null;
        }

        public bool HasModpackFolder()
        {
            return this.ModpackFolder != null;
        }
    }
}
