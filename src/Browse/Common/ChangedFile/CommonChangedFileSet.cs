/*
 * Filters changed repository entries down to files and directories under the project-common path,
 * and passes them to one CommonChangedFileInfo that is created in the constructor. The class also
 * provides a helper that reduces sequence library changed files to their distinct library types.
 */
using System.Collections.Generic;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Common.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Common.ChangedFile
{
    /// <summary>
    /// プロジェクト共通情報
    /// </summary>
    public class CommonChangedFileSet : ICommonChangedFileSet
    {
        /// <summary>
        /// プロジェクト共通の変更されたファイルの情報。
        /// </summary>
        public CommonChangedFileInfo CommonEntryInfo
        {
            get;
            private set;
        }

        /// <summary>
        /// プロジェクト共通の変更されたファイルの情報を初期化する。
        /// </summary>
        public CommonChangedFileSet()
        {
            this.CommonEntryInfo = new CommonChangedFileInfo();
        }

        /// <summary>
        /// プロジェクト共通を変更されたファイルの情報を登録する。
        /// </summary>
        /// <param name="changedFile">変更されたファイルの情報。</param>
        public void Register(RepositoryEntryInfo changedFile)
        {
            if (changedFile == null)
            {
                throw new global::System.ArgumentNullException("changedFile");
            }

            // Entries outside the common area, or of another node kind, are dropped without an
            // error.
            if (!this.Needs(changedFile))
            {
                return;
            }

            this.CommonEntryInfo.Register(changedFile);
        }

        /// <summary>
        /// Select and Distinct are deferred, so the types are computed when the result is
        /// enumerated. For example, three files of types A, A and B give A and B.
        /// </summary>
        public static IEnumerable<Enums.SequenceLibraryType> SelectSequenceLibraryTypeList(
            IEnumerable<SequenceLibraryChangedFileInfo> changeFileInfoList)
        {
            ArgumentChecker.CheckNull(changeFileInfoList, "changeFileInfoList");

            return changeFileInfoList.Select(x => x.NameTypePair.Type).Distinct();
        }

        private bool Needs(RepositoryEntryInfo changedFile)
        {
            // Directories pass this filter, but CommonChangedFileInfo.Register then ignores them,
            // so only files are recorded.
            if ((changedFile.NodeKind != NodeKind.File) &&
                (changedFile.NodeKind != NodeKind.Directory))
            {
                return false;
            }

            if (!changedFile.Path.IndicatesCommon())
            {
                return false;
            }

            return true;
        }
    }
}
