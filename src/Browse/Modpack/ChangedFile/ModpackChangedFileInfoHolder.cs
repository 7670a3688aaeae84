/*
 * Groups changed repository entries by modpack id. Register parses each entry with
 * ModpackChangedFileInfoHelper, creates the ModpackChangedFileInfo for an id the first time that
 * id is seen, and stores the entry in the slot for its category. GetEntryInfos then filters the
 * gathered modpacks by their combined change type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack.ChangedFile
{
    public class ModpackChangedFileInfoHolder
    {
        private IDictionary<ModpackId, ModpackChangedFileInfo> id2EntryInfo;

        public ModpackChangedFileInfoHolder()
        {
            this.id2EntryInfo = new Dictionary<ModpackId, ModpackChangedFileInfo>();
        }

        public void Register(RepositoryEntryInfo repoInfo)
        {
            // Entries without a ten-digit id in their path are dropped silently here, which keeps
            // the helper's id parsing from failing.
            if (!ModpackChangedFileInfoHelper.ContainsModpackIdIn(repoInfo))
            {
                return;
            }

            var helper = new ModpackChangedFileInfoHelper(repoInfo);

            if (!this.id2EntryInfo.ContainsKey(helper.Id))
            {
                // The info is created before the category switch, so even an attachment-folder
                // entry leaves one behind. If nothing else is registered for that id, it reports
                // None.
                this.id2EntryInfo[helper.Id] = new ModpackChangedFileInfo(helper.Id);
            }

            if (helper.FileCategory == ModpackFileCategory.MetaFile)
            {
                // A later meta-file entry for the same id replaces the earlier one, and the same
                // holds for folder entries below.
                this.id2EntryInfo[helper.Id].ModpackMetaFile = helper.EntryInfo;
            }
            else if (helper.FileCategory == ModpackFileCategory.AttachmentFile)
            {
                this.id2EntryInfo[helper.Id].AddAttachmentFile(helper.EntryInfo);
            }
            else if (helper.FileCategory == ModpackFileCategory.AttachmentFolder)
            {
                // Nothing to do.
            }
            else if (helper.FileCategory == ModpackFileCategory.ModpackFolder)
            {
                this.id2EntryInfo[helper.Id].ModpackFolder = helper.EntryInfo;
            }
            else
            {
                throw new ArgumentException(
                    "The parameter RepositoryEntryInfo is NOT related to Modpack.",
                    "repoInfo");
            }
        }

        public IEnumerable<ModpackChangedFileInfo> GetEntryInfos(ChangeActionType changeType)
        {
            // This is a deferred query, evaluated only when enumerated, so it reflects every
            // registration made up to then. Calling Register for a new id while it is being
            // enumerated makes the dictionary enumeration throw.
            return from entryInfo in this.id2EntryInfo.Values
                   where entryInfo.GetChangeType() == changeType
                   select entryInfo;
        }
    }
}
