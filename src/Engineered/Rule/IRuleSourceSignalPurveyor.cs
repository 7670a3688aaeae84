/*
 * Reads rule source data from a given IRuleStocker, either narrowed by filters or complete. Both
 * methods return cells grouped per SignalFilterKeys, with each group keyed by a string, so results
 * from several filters can be told apart.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IO;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Rule
{
    public interface IRuleSourceSignalPurveyor
    {
        /// <summary>
        /// 引数に設定した検索条件リストで取得したデータソースを返却。
        /// or条件で検索する場合は複数のもの設定する。
        /// </summary>
        Dictionary<SignalFilterKeys, Dictionary<string, IReadOnlyCell>> GetRuleSource(
            IRuleStocker stocker,
            IList<SignalFilterKeys> filterList
        );

        /// <summary>
        /// 取得できるデータソースのすべてを返却
        /// </summary>
        Dictionary<SignalFilterKeys, Dictionary<string, IReadOnlyCell>> GetRuleAllSource(
            IRuleStocker stocker
        );
    }
}
