/*
 * A tuning parameter row: an IRow that can be enumerated as cells and is identified by
 * TuningParameterId.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TuningParameter
{
    /// <summary>
    /// 行を表すインタフェースです。TuningParameterCollectionは、以下のコレクションへのビュー型となります。
    /// Tableレベル（getの主体）、SystemProject-Revision-StationRevision-Target（引数としてFilterListが与えられる前提）
    /// </summary>
    public interface ITuningParameterRow : IRow, IEnumerable<ICell>
    {
        /// <summary>
        /// The key that the collection's indexer uses.
        /// </summary>
        TuningParameterId Id { get; }
    }
}
