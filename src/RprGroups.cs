/*
 * Sorts resource paths into one set per DocumentType, built once in the constructor and exposed
 * unchanged through Type2Group.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// リソースパスの集合(ドキュメント種別ごと)
    /// </summary>
    public class RprGroups
    {
        /// <summary>
        /// ドキュメント種別 - リソースパス集合
        /// </summary>
        private readonly IDictionary<DocumentType, HashSet<Rpr>> type2Group;

        /// <summary>
        /// リソースパスリストの初期化
        /// </summary>
        /// <param name="targets">変換対象リソースパス</param>
        public RprGroups(IEnumerable<Rpr> targets) {
            ArgumentChecker.CheckNull(targets, nameof(targets));

            // Duplicates are dropped before grouping, so two equal paths of one type yield a
            // single entry in that type's set.
            IEnumerable<IGrouping<DocumentType, Rpr>> groups = targets.Distinct().GroupBy(x => x.DocumentType);
            this.type2Group = new Dictionary<DocumentType, HashSet<Rpr>>();

            foreach (IGrouping<DocumentType, Rpr> group in groups) {
                // GroupBy yields each key once, so no set is overwritten; document types with no
                // paths get no entry at all.
                this.type2Group[group.Key] = new HashSet<Rpr>(group);
            }
        }

        /// <summary>
        /// ドキュメント別リソースパス集合プロパティの取得
        /// </summary>
        public IDictionary<DocumentType, HashSet<Rpr>> Type2Group
        {
            get
            {
                // Returns the live dictionary, so callers' edits change this instance.
                return this.type2Group;
            }
        }
    }
}
