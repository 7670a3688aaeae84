/*
 * Records which station and system project a changed repository entry belongs to. The project ID
 * is derived from the GUID in the entry path and the station name is read from the path. The entry
 * itself is kept as well.
 */
using System;
using System.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.ChangedFile
{
    public class StationChangedFileInfo : IStationChangedFileInfo
    {
        /// <summary>
        /// システムコンフィグレーションIDを取得します
        /// </summary>
        public SystemStationId SystemStationId
        {
            get;
            private set;
        }

        /// <summary>
        /// システムプロジェクトＩＤを取得します。
        /// </summary>
        public SystemProjectId SystemProjectId
        {
            get;
            private set;
        }

        /// <summary>
        /// ステーション名を取得します。
        /// </summary>
        public StationName StationName
        {
            get;
            private set;
        }

        /// <summary>
        /// リポジトリエントリ情報を取得します。
        /// </summary>
        public RepositoryEntryInfo EntryInfo
        {
            get;
            private set;
        }

        public StationChangedFileInfo(RepositoryEntryInfo entryInfo)
        {
            if (entryInfo == null)
            {
                throw new ArgumentNullException("entryInfo");
            }

            // SystemStationId is assigned last because it is built from the project ID and station
            // name set just before it; moving it up would read them before they are set.
            this.SystemProjectId = new SystemProjectId(entryInfo.Path.GetContainedGuidInPath());
            this.StationName = entryInfo.Path.GetStationName();
            this.EntryInfo = entryInfo;
            this.SystemStationId = new SystemStationId(this.SystemProjectId, this.StationName);
        }
    }
}
