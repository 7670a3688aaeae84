/*
 * Flattens a sequence library's meta information into read-only properties and adds its related
 * URP set and generation status. The meta object is read once in the constructor and is not kept.
 */
using System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    /// <summary>
    ///   シーケンスライブラリ情報クラス。
    /// </summary>
    public class SequenceLibraryInfo
    {
        #region プロパティ

        /// <summary>
        ///   名前。
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        ///   タイプ。
        /// </summary>
        public SequenceLibraryType Type { get; private set; }

        /// <summary>
        ///   コメント。
        /// </summary>
        public string Comment { get; private set; }

        /// <summary>
        ///   最終更新日。
        /// </summary>
        public DateTime ModifiedDate { get; private set; }

        /// <summary>
        ///   最終更新トークン。
        /// </summary>
        public string LastModifiedToken { get; private set; }

        /// <summary>
        ///   関連URP。
        /// </summary>
        public ISequenceLibraryUrpSet RelatedUrp { get; private set; }

        /// <summary>
        ///   生成ステータス。
        /// </summary>
        public string GenerationStatus { get; private set; }

        #endregion

        #region メソッド

        /// <summary>
        ///   コンストラクタ。
        /// </summary>
        /// <param name="meta">メタ情報。</param>
        /// <param name="relatedUrp">関連URP。</param>
        /// <param name="generationStatus">生成ステータス。</param>
        public SequenceLibraryInfo(
            SequenceLibraryMeta meta,
            ISequenceLibraryUrpSet relatedUrp,
            string generationStatus)
        {
            // Meta and relatedUrp are checked, but generationStatus is not, so GenerationStatus
            // may be null.
            ArgumentChecker.CheckNull(meta, "meta");
            ArgumentChecker.CheckNull(relatedUrp, "relatedUrp");

            // Values are read from meta's public fields at construction, so later assignments to
            // those fields do not show up here. Name, comment and token carry over whatever
            // non-null values SequenceLibraryMeta's constructor required.
            this.Name = meta.Name;
            this.Type = meta.Type;
            this.Comment = meta.Comment;
            this.ModifiedDate = meta.ModifiedDate;
            this.LastModifiedToken = meta.LastModifiedToken;
            this.RelatedUrp = relatedUrp;
            this.GenerationStatus = generationStatus;
        }

        #endregion
    }
}
