/*
 * Extends the station change record with the IOM node that holds the changed entry, naming it from
 * the path's station and IOM node segments.
 */
using System;
using System.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.ChangedFile
{
    public class IOMNodeChangedFileInfo : StationChangedFileInfo
    {
        /// <summary>
        /// 変更対象となったファイルが存在するIOMNode情報を取得します
        /// </summary>
        public IOMNodeName IOMNodeName
        {
            get;
            private set;
        }

        public IOMNodeChangedFileInfo(RepositoryEntryInfo entryInfo)
            : base(entryInfo)
        {
            if (entryInfo == null)
            {
                throw new ArgumentNullException("entryInfo");
            }

            // The path values at the Station1 and IOMNode1 directory indices are combined into the
            // node name, station first.
            this.IOMNodeName = new IOMNodeName(
                entryInfo.Path.GetFileNameAt((int)IPathContainerDirectoryIndex.Station1) 
                ,entryInfo.Path.GetFileNameAt((int)IPathContainerDirectoryIndex.IOMNode1));
        }
    }
}
