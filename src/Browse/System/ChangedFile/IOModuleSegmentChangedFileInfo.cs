/*
 * Adds to the IO module change record the segment folder the entry sits in, mapping that folder's
 * name to a segment enum value.
 */
using System;
using System.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.ChangedFile
{
    public class IOModuleSegmentChangedFileInfo : IOModuleChangedFileInfo
    {
        /// <summary>
        /// 変更対象となったファイルのセグメントフォルダを取得します
        /// </summary>
        public IOModuleForFieldDeviceFolderType SegmentType
        {
            get;
            private set;
        }

        public IOModuleSegmentChangedFileInfo(RepositoryEntryInfo entryInfo)
            : base(entryInfo)
        {
            if (entryInfo == null)
            {
                throw new ArgumentNullException("entryInfo");
            }

            // This runs after both base constructors, so the module, station and project values
            // are already set when the segment is derived.
            this.SegmentType = this.ConvertToFolderType(
                entryInfo.Path.GetFileNameAt((int)IPathContainerDirectoryIndex.Segment));
        }
        /// <summary>
        /// Matching is exact and case-sensitive. "Segment3" gives Segment3, while "segment3",
        /// "Segment5" or a null name all give None, so an unknown folder never throws.
        /// </summary>
        private IOModuleForFieldDeviceFolderType ConvertToFolderType(string value)
        {
            var result = IOModuleForFieldDeviceFolderType.None;
            switch (value)
            {
                case "Segment1":
                    result = IOModuleForFieldDeviceFolderType.Segment1;
                    break;
                case "Segment2":
                    result = IOModuleForFieldDeviceFolderType.Segment2;
                    break;
                case "Segment3":
                    result = IOModuleForFieldDeviceFolderType.Segment3;
                    break;
                case "Segment4":
                    result = IOModuleForFieldDeviceFolderType.Segment4;
                    break;
                default:
                    break;
            }
            return result;
        }
    }
}
