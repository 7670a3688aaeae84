/*
 * Metadata record that FileArchiver writes as XML beside the archive and reads back through
 * XmlSerializer; GetPropertyOfArchivedFile rejects it when Name is null or empty.
 */
using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Util.File.FileArchiver
{
    [Serializable]
    public class ArchivedFileProperty
    {
        public ArchivedFileType FileType
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public string CreatedUser
        {
            get;
            set;
        }

        public string Comment
        {
            get;
            set;
        }

        public uint Revision
        {
            get;
            set;
        }

        /// <summary>
        /// Copied from ArchiveOption.Date, just as CreatedUser comes from ArchiveOption.User.
        /// </summary>
        public DateTime CreateDate
        {
            get;
            set;
        }

        public string DatabaseRevision
        {
            get;
            set;
        }
    }
}
