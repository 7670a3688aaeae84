/*
 * Thin front for an IRuleStocker: both methods reject a null stocker with ArgumentNullException
 * and otherwise return whatever the stocker returns, unchanged. The purveyor keeps no state of its
 * own, so the data always comes from the stocker passed in.
 */
using System;
using System.Collections.Generic;

using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IO;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Rule {
    /// <summary>
    /// ルールソースシグナル販売者クラスです。
    /// </summary>
    public class RuleSourceSignalPurveyor : IRuleSourceSignalPurveyor {
        /// <summary>
        /// 新しい <see cref="Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Rule.RuleSourceSignalPurveyor"/> クラスのインスタンスを初期化します。
        /// </summary>
        public RuleSourceSignalPurveyor() { }

        /// <summary>
        /// 指定したフィルターの設定を満たしたルールソースを取得します。
        /// </summary>
        /// <param name="stocker">ルールストッカー</param>
        /// <param name="filterList">ルールソースのフィルター設定リスト</param>
        /// <returns>検索結果。</returns>
        public Dictionary<SignalFilterKeys, Dictionary<string, IReadOnlyCell>> GetRuleSource(IRuleStocker stocker, IList<SignalFilterKeys> filterList) {

            // Checked here because the next line dereferences the stocker; the exception names the
            // parameter "stocker".
            if(stocker == null) {
                throw new ArgumentNullException("stocker");
            }

            // The filter list is passed through unchecked. With RuleStocker, a null list raises
            // ArgumentNullException there and an empty list yields an empty dictionary.
            return stocker.GetRuleSource(filterList);
        }


        /// <summary>
        /// ルールソースのすべてを取得します。
        /// </summary>
        /// <param name="stocker">ルールストッカー</param>
        /// <returns>ルールソースの全件。</returns>
        public Dictionary<SignalFilterKeys, Dictionary<string, IReadOnlyCell>> GetRuleAllSource(IRuleStocker stocker) {

            if(stocker == null) {
                throw new ArgumentNullException("stocker");
            }

            return stocker.GetRuleAllSource();
        }
    }
}
