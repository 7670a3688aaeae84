/*
 * Extends the station change record with the IO module that holds the changed entry, whose name is
 * built from three path segments.
 */
using System;
using System.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.ChangedFile
{
    public class IOModuleChangedFileInfo : StationChangedFileInfo
    {
        /// <summary>
        /// 変更対象となったファイルが存在するIOModule情報を取得します
        /// </summary>
        public IOModuleName IOModuleName
        {
            get;
            private set;
        }

        public IOModuleChangedFileInfo(RepositoryEntryInfo entryInfo)
            : base(entryInfo)
        {
            if (entryInfo == null)
            {
                throw new ArgumentNullException("entryInfo");
            }

            // Arguments follow path order: station, IOM node and IO module, taken from the
            // Station1, IOMNode1 and IOModule directory indices. The base constructor has already
            // set the station and project IDs from the same path.
            this.IOModuleName = new IOModuleName(
                entryInfo.Path.GetFileNameAt((int)IPathContainerDirectoryIndex.Station1),
                entryInfo.Path.GetFileNameAt((int)IPathContainerDirectoryIndex.IOMNode1),
                entryInfo.Path.GetFileNameAt((int)IPathContainerDirectoryIndex.IOModule)
                );
        }
    }
}
