/*
 * Turns a cached collection of sequence library metadata into browse objects that each carry an
 * Urp set. For each cached entry it builds the name folder's relative path from the library type
 * and name. It asks the injected Urp helper for an Urp on that path, then pairs the metadata with
 * the new Urp set. The Urp helper is checked once in the constructor and shared by every call.
 */
using System;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Common.Cache
{
    /// <summary>
    /// プロジェクト共通のブラウズ情報を作る機能。
    /// </summary>
    public class CommonBrowseContentCreator : ICommonBrowseContentCreator
    {
        private readonly Welbetor.IA.daltaRix.ChronusENG.Log.ILogger logger;

        private IUrpHelper urpHelper;

        /// <summary>
        /// 共通ブラウズコンテンツ作成機能インスタンスを初期化する。
        /// </summary>
        /// <param name="urpHelper">Urpを取扱うクラス。</param>
        /// <exception cref="ArgumentNullException">引数urpHelperがnullの場合。</exception>
        public CommonBrowseContentCreator(IUrpHelper urpHelper)
        {
            ArgumentChecker.CheckNull(urpHelper, "urpHelper");

            this.logger = LoggerManager.Instance.GetLoggerByObject(this);

            this.urpHelper = urpHelper;
        }

        /// <summary>
        /// シーケンスライブラリ、メタファイルの情報のコレクションを作成する。
        /// </summary>
        /// <param name="sequenceLibraryInfoCollectionCache">
        /// シーケンスライブラリ、メタファイルの情報。</param>
        /// <returns>シーケンスライブラリ、メタファイルの情報のコレクション</returns>
        public ISequenceLibraryInfoCollection CreateSequenceLibrary(
            SequenceLibraryInfoCollectionCache sequenceLibraryInfoCollectionCache)
        {
            // Only the collection object is checked here. Its entries are not checked, so a null
            // entry or null Meta fails inside the loop.
            ArgumentChecker.CheckNull(sequenceLibraryInfoCollectionCache, "sequenceLibraryInfoCollectionCache");

            global::System.Collections.Generic.IList<SequenceLibraryInfo> sequenceLibraryInfoList =
                                            new global::System.Collections.Generic.List<SequenceLibraryInfo>();

            foreach (SequenceLibraryInfoCache sequenceLibraryInfoCache in
                                    sequenceLibraryInfoCollectionCache.SequenceLibraryInfoList)
            {
                // The path comes from the type and name pair, not from any stored path. Two
                // entries with the same type and name therefore get the same folder path and Urp.
                string nameFolderParentPath = PathCreator.DesignCommon.Folder.CreateSequenceLibraryNameFolderPath(
                            new SequenceLibraryNameTypePair(
                                sequenceLibraryInfoCache.Meta.Type,
                                sequenceLibraryInfoCache.Meta.Name)).RelativePath;

                // The Urp set receives the helper itself, the Urp created for the name folder
                // path, and the library name.
                ISequenceLibraryUrpSet urp = new SequenceLibraryUrpSet(
                                    this.urpHelper,
                                    this.urpHelper.CreateUrp(nameFolderParentPath),
                                    sequenceLibraryInfoCache.Meta.Name);

                // Output order matches the cache's enumeration order, and each cache entry
                // produces exactly one info.
                sequenceLibraryInfoList.Add(new SequenceLibraryInfo(sequenceLibraryInfoCache.Meta, urp));
            }

            // An empty cache list gives an empty collection, not null.
            ISequenceLibraryInfoCollection sequenceLibraryInfoCollection =
                                new SequenceLibraryInfoCollection(sequenceLibraryInfoList);

            return sequenceLibraryInfoCollection;
        }
    }
}
