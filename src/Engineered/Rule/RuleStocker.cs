/*
 * Holds a rule dictionary keyed by signal filter keys, given once at construction and serialized
 * as "ruleDictionary", and answers whole or filtered queries on it. Both getters build a new outer
 * dictionary whose inner dictionaries are still the stored ones, so changes to those are seen by
 * the stocker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IO;


namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Rule {
    /// <summary>
    /// ルールストッカークラスです。
    /// </summary>
    [DataContract]
    [KnownType(typeof(ReadOnlyCell))]
    [Serializable]
    public class RuleStocker : IRuleStocker {
        /// <summary>
        /// ルールの辞書データ
        /// </summary>
        [DataMember(Name = "ruleDictionary")]
        private Dictionary<SignalFilterKeys, Dictionary<string, IReadOnlyCell>> ruleDictionary;

        /// <summary>
        /// 新しい <see cref="Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Rule.RuleStocker"/> クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="ruleDictionary">ルール辞書データ。</param>
        public RuleStocker(Dictionary<SignalFilterKeys, Dictionary<string, IReadOnlyCell>> ruleDictionary) {
            // Kept by reference, so later caller changes to this dictionary are seen by both
            // getters.
            this.ruleDictionary = ruleDictionary;
        }

        /// <summary>
        /// 規則のすべてを取得します。
        /// </summary>
        /// <returns>規則のすべて。</returns>
        public Dictionary<SignalFilterKeys, Dictionary<string, IReadOnlyCell>> GetRuleAllSource() {
            // Copies only the outer mapping: adding or removing keys in the result leaves the
            // stocker untouched.
            var ret = new Dictionary<SignalFilterKeys, Dictionary<string, IReadOnlyCell>>(ruleDictionary);
            return ret;
        }

        /// <summary>
        /// 指定したフィルター設定を満たす、ルールを取得します。
        /// </summary>
        /// <param name="filterList">フィルター設定リスト。</param>
        /// <returns>指定したフィルター設定を満たした、ルール。</returns>
        public Dictionary<SignalFilterKeys, Dictionary<string, IReadOnlyCell>> GetRuleSource(IList<SignalFilterKeys> filterList) {
            if(filterList == null) {
                throw new ArgumentNullException("filterList");
            }
            // Keeps each stored entry whose key is in filterList. Listed keys with no entry are
            // ignored, and duplicates add nothing; for example, stored keys A, B, C with filter
            // [B, D, B] give {B}.
            var ret = ruleDictionary.Where(p => filterList.Contains(p.Key)).ToDictionary(p => p.Key, p => p.Value);
            return ret;
        }
    }
}
