/*
 * Pairs a changed sequence library entry with the library name and type parsed from its path.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Common.ChangedFile
{
    /// <summary>
    /// プロジェクト共通のシーケンスライブラリ情報。
    /// </summary>
    public class SequenceLibraryChangedFileInfo
    {
        public SequenceLibraryNameTypePair NameTypePair { get; private set; }

        public RepositoryEntryInfo EntryInfo { get; private set; }

        public SequenceLibraryChangedFileInfo(RepositoryEntryInfo entryInfo)
        {
            ArgumentChecker.CheckNull(entryInfo, "entryInfo");

            // The path is parsed once here, so NameTypePair stays fixed even if the entry's path
            // object is later read again.
            this.NameTypePair = SequenceLibraryNameTypePair.Parse(entryInfo.Path);
            this.EntryInfo = entryInfo;
        }
    }
}
