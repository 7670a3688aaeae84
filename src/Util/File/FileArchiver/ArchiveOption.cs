/*
 * Carries the settings that FileArchiver.Archive reads: metadata copied into the serialized
 * property file, and the password, compression level and volume size turned into 7-Zip switches.
 */
using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Util.File.FileArchiver
{
	public class ArchiveOption : IBasicArchiveOption
	{
        /// <summary>
        /// Each value is cast to int for the -mx switch, so Maximum yields -mx7.
        /// </summary>
        public enum CompresssionLevelEnum {
            NoCompression = 0,
            Fastest = 1,
            Fast = 3,
            Normal = 5,
            Maximum = 7,
            Ultra = 9
        }

        public ArchiveOption()
        {
            CompressionLevel = CompresssionLevelEnum.Normal;
            // Zero omits the -v switch, giving one archive file; 100 would add -v100m.
            VolumeSizeMB = 0;
        }

        /// <summary>
        /// Only Project and Server map to a property file; others throw InvalidDataException.
        /// </summary>
        public ArchivedFileType FileType
        {
            get;
            set;
        }

		public uint Revision
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public string User
        {
            get;
            set;
        }

		public string Comment
        {
            get;
            set;
        }

		public DateTime Date
        {
            get;
            set;
        }

        public string Password
        {
            get;
            set;
        }

        public CompresssionLevelEnum CompressionLevel
        {
            get;
            set;
        }

        public int VolumeSizeMB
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
