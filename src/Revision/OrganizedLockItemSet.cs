/*
 * Wraps the group of locked target files behind IOrganizedLockItemSet, requiring a non-null group
 * at construction.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    using System;

    /// <summary>
    /// <see cref="IOrganizedLockItemSet"/>の実装クラスです。
    /// </summary>
    public class OrganizedLockItemSet : IOrganizedLockItemSet
    {
        /// <summary>
        /// <see cref="IOrganizedLockItemSet.Browse"/>を取得します。
        /// </summary>
        public IChangedFileSetGroup Browse { get; private set; }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="browse">ロックした対象ファイルの一覧</param>
        public OrganizedLockItemSet(IChangedFileSetGroup browse)
        {
            if (browse == null)
            {
                throw new ArgumentNullException("browse");
            }

            // Set only here, so Browse stays non-null for the object's life.
            this.Browse = browse;
        }
    }
}
