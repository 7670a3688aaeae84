/*
 * Sorts sequence library infos into one list per library type and exposes each list alongside the
 * assignment URP for that type. The constructor first builds an empty bucket for every type except
 * None. It then fills the buckets in input order, and finally takes the three named lists out of
 * the buckets and the three assignment URPs out of the dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    /// <summary>
    ///   シーケンスライブラリ情報リストクラス。
    /// </summary>
    public class SequenceLibraryInfoCollection : ISequenceLibraryInfoCollection
    {
        #region プロパティ

        /// <summary>
        ///   全シーケンスライブラリ情報列挙。
        /// </summary>
        public IEnumerable<SequenceLibraryInfo> All { get; private set; }

        /// <summary>
        ///   セボルユーザ関数情報。
        /// </summary>
        public IEnumerable<SequenceLibraryInfo> SebolUserFunctionList { get; private set; }

        /// <summary>
        ///   SFCシーケンス情報。
        /// </summary>
        public IEnumerable<SequenceLibraryInfo> SfcSequenceList { get; private set; }

        /// <summary>
        ///   ユニットプロシージャ情報。
        /// </summary>
        public IEnumerable<SequenceLibraryInfo> UnitProcedureList { get; private set; }

        /// <summary>
        ///   セボルユーザ関数アサインメントURP。
        /// </summary>
        public Urp SebolUserFunctionAssignment { get; private set; }

        /// <summary>
        ///   SFCシーケンスアサインメントURP。
        /// </summary>
        public Urp SfcSequenceAssignment { get; private set; }

        /// <summary>
        ///   ユニットプロシージャアサインメントURP。
        /// </summary>
        public Urp UnitProcedureAssignment { get; private set; }

        #endregion

        #region メソッド

        /// <summary>
        ///   コンストラクタ。
        /// </summary>
        /// <param name="sequenceLibraryList">シーケンスライブラリ情報リスト。</param>
        /// <param name="assignmentUrpDic">アサインメントURP辞書。</param>
        public SequenceLibraryInfoCollection(
            IEnumerable<SequenceLibraryInfo> sequenceLibraryList,
            IDictionary<SequenceLibraryType, Urp> assignmentUrpDic)
        {
            ArgumentChecker.CheckNull(sequenceLibraryList, "sequenceLibraryList");
            ArgumentChecker.CheckNull(assignmentUrpDic, "assignmentUrpDic");

            // Every type except None gets a bucket even if no item has that type, so the three
            // list properties are never null but can be empty.
            var dic = Enum.GetValues(typeof(SequenceLibraryType))
                .Cast<SequenceLibraryType>()
                .Where(x => x != SequenceLibraryType.None)
                .ToDictionary(x => x, x => new List<SequenceLibraryInfo>());

            // Items of type None are dropped. An item whose type has no bucket makes the lookup
            // throw KeyNotFoundException.
            foreach (var item in sequenceLibraryList.Where(x => x.Type != SequenceLibraryType.None))
            {
                dic[item.Type].Add(item);
            }

            // All walks the buckets one after another, so items come grouped by type, each group
            // in input order. For input SfcSequence A, SebolUserFunction B, SfcSequence C, items A
            // and C stay adjacent. All is lazy, but the buckets are not changed after
            // construction.
            this.All = dic.Values
                .SelectMany(x => x);

            this.SebolUserFunctionList = dic[SequenceLibraryType.SebolUserFunction];
            this.SfcSequenceList = dic[SequenceLibraryType.SfcSequence];
            this.UnitProcedureList = dic[SequenceLibraryType.UnitProcedure];

            // assignmentUrpDic must hold all three keys, or the indexer throws. Extra keys are
            // ignored, and the URP values are stored unchecked.
            this.SebolUserFunctionAssignment = assignmentUrpDic[SequenceLibraryType.SebolUserFunction];
            this.SfcSequenceAssignment = assignmentUrpDic[SequenceLibraryType.SfcSequence];
            this.UnitProcedureAssignment = assignmentUrpDic[SequenceLibraryType.UnitProcedure];
        }

        #endregion
    }
}
