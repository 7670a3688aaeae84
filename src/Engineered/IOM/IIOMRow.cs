/*
 * A single IO module row, enumerable as cells, with its id and its file assignment.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IOM
{
    /// <summary>
    /// 行を表すインタフェースです。IOMCollectionは、以下のコレクションへのビュー型となります。
    /// Tableレベル（getの主体）、SystemProject-Revision-StationRevision-Target（引数としてFilterListが与えられる前提）
    /// </summary>
    public interface IIOMRow : IRow, IEnumerable<ICell>
    {
        IO_ModuleId Id { get; }

        /// <summary>
        /// Settable, so the row's file assignment can change.
        /// </summary>
        Urp Urp { get; set; }
    }
}
