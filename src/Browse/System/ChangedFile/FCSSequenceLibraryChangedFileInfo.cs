/*
 * Extends the station-level changed file info with the sequence library name and type pair parsed
 * from the entry's path. The base constructor receives the same entry and runs before this
 * constructor's body.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.ChangedFile {
    public class FCSSequenceLibraryChangedFileInfo :StationChangedFileInfo {
        #region プロパティ
        /// <summary>
        /// ライブラリ名/種別の組み合わせ
        /// </summary>
        public SequenceLibraryNameTypePair NameTypePair { get; private set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="entryInfo">リポジトリエントリ情報</param>
        public FCSSequenceLibraryChangedFileInfo(RepositoryEntryInfo entryInfo) :base(entryInfo) {
            ArgumentChecker.CheckNull(entryInfo, "entryInfo");
            var stationInfo = new StationChangedFileInfo(entryInfo);
            // The pair is parsed from the entry's path object as a whole, not from its relative
            // path string.
            this.NameTypePair = SequenceLibraryNameTypePair.Parse(entryInfo.Path);
        }
        #endregion
    }
}
