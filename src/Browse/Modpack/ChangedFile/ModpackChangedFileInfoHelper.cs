/*
 * Classifies one repository entry under a modpack. It pulls the modpack id out of the entry's
 * relative path and decides whether the entry is the modpack folder, its attachment folder, its
 * meta file or an attachment file. The constructor sets Id before the category, so an entry whose
 * path has no id fails while parsing, before its node kind is checked. Callers can test
 * ContainsModpackIdIn first to avoid that.
 */
using System;
using System.Text.RegularExpressions;
using System.Globalization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack.ChangedFile
{
    public class ModpackChangedFileInfoHelper
    {
        public ModpackFileCategory FileCategory { get; private set; }
        public RepositoryEntryInfo EntryInfo { get; private set; }
        public ModpackId Id { get; private set; }

        /// <summary>
        /// Matches ten consecutive digits anywhere, so a longer run of digits still matches on its
        /// first ten.
        /// </summary>
        private static readonly string ModpackIdPattern = "[0-9]{10}";
        private static readonly Regex ModpackIdMatcher = new Regex(ModpackIdPattern);
        private static readonly string ModpackMetaFileName = "ModpackMeta.xml";
        private static readonly string ModpackAttachmentFolderName = "Attachment";

        public ModpackChangedFileInfoHelper(RepositoryEntryInfo repoInfo)
        {
            this.EntryInfo = repoInfo;
            this.SetId();
            this.SetCategory();
        }

        private void SetId()
        {
            // Takes the first ten-digit match in the relative path. For a path such as
            // Modpack/0123456789/Attachment/a.txt the id is 123456789, with the leading zero
            // dropped. Ten digits always fit in a ulong.
            this.Id = new ModpackId(ulong.Parse(
                ModpackIdMatcher.Match(EntryInfo.Path.RelativePath).Value,
                CultureInfo.InvariantCulture));
        }

        private void SetCategory()
        {
            if (this.EntryInfo.NodeKind == NodeKind.None || this.EntryInfo.NodeKind == NodeKind.Unknown)
            {
                throw new ArgumentException(
                    "Cannot accept NodeKind except for File or Directory.",
                    "repoInfo");
            }

            // Directories are told apart by name only: the exact name Attachment comes first, then
            // any name containing ten digits. Any other directory is rejected.
            if (this.EntryInfo.NodeKind == NodeKind.Directory)
            {
                if (this.EntryInfo.Name == ModpackAttachmentFolderName)
                {
                    this.FileCategory = ModpackFileCategory.AttachmentFolder;
                }
                else if (ModpackIdMatcher.IsMatch(this.EntryInfo.Name))
                {
                    this.FileCategory = ModpackFileCategory.ModpackFolder;
                }
                else
                {
                    throw new ArgumentException(
                        "Cannot accept the folder except for one related to Modpack.");
                }
            }
            else
            {
                // Any entry that is not a directory and whose name is not exactly ModpackMeta.xml,
                // compared case-sensitively, is treated as an attachment file.
                if (this.EntryInfo.Name == ModpackMetaFileName)
                {
                    this.FileCategory = ModpackFileCategory.MetaFile;
                }
                else
                {
                    this.FileCategory = ModpackFileCategory.AttachmentFile;
                }
            }
        }

        public static bool ContainsModpackIdIn(RepositoryEntryInfo entryInfo)
        {
            if (entryInfo == null)
                throw new ArgumentNullException("entryInfo");

            // Tests the whole relative path, not just the entry name, so files deep inside a
            // modpack folder also count.
            return ModpackIdMatcher.IsMatch(entryInfo.Path.RelativePath);
        }
    }
}
