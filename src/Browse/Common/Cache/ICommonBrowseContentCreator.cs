/*
 * Declares the internal conversion from a cached sequence library collection to the
 * ISequenceLibraryInfoCollection that ICommonBrowseService.GetSequenceLibraryInfo returns.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Common.Cache
{
    internal interface ICommonBrowseContentCreator
    {
        /// <summary>
        /// シーケンスライブラリ情報のコレクションを生成する
        /// </summary>
        /// <param name="sequenceLibraryInfoCollectionCache">シーケンスライブラリ情報のコレクションキャッシュ</param>
        /// <returns>シーケンスライブラリ情報のコレクション</returns>
        ISequenceLibraryInfoCollection CreateSequenceLibrary(SequenceLibraryInfoCollectionCache sequenceLibraryInfoCollectionCache);
    }
}
