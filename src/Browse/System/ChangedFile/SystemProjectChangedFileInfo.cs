/*
 * Ties a changed repository entry to its system project, whose ID comes from the GUID found in the
 * entry's path; VPProjectChangedFileSet stores one of these for each entry it records.
 */
using System;
using System.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.ChangedFile
{
    public class SystemProjectChangedFileInfo : ISystemProjectChangedFileInfo
    {
        /// <summary>
        /// システムプロジェクトIDを取得します
        /// </summary>
        public SystemProjectId SystemProjectId
        {
            get;
            private set;
        }

        /// <summary>
        /// The entry as passed in, kept for readers that need its path, action or node kind.
        /// </summary>
        public RepositoryEntryInfo EntryInfo
        {
            get;
            private set;
        }

        /// <summary>
        /// システムプロジェクトの変更点情報を保持するクラスのインスタンスを初期化します
        /// </summary>
        /// <param name="repoEntryInfo">リポジトリエントリ情報</param>
        /// <exception cref="ArgumentNullException">必須パラメータがnullの場合</exception>
        public SystemProjectChangedFileInfo(RepositoryEntryInfo repoEntryInfo)
        {
            if (repoEntryInfo == null)
            {
                throw new ArgumentNullException("repoEntryInfo");
            }

            // Null is rejected before this point, so both properties are set together or not at
            // all.
            this.SystemProjectId = new SystemProjectId(repoEntryInfo.Path.GetContainedGuidInPath());
            EntryInfo = repoEntryInfo;
        }
    }
}
