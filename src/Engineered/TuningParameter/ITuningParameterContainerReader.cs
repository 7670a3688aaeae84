/*
 * Gives internal code read access to a tuning parameter container's column info and to its rows by
 * id. Unlike the tag parameter counterpart, it has no write operations.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TuningParameter
{
    /// <summary>
    /// 内部処理にアクセスするdelegate
    /// </summary>
    public interface ITuningParameterContainerReader
    {
        /// <summary>
        /// TuningParameter Containerで使用するカラム情報です。
        /// KeyにはCOLUMN_ID、ValueにColumnInfoをセットしています。
        /// </summary>
        Dictionary<string, ColumnInfo> ColumnInfoDic { get; }
        ITuningParameterRow GetRow(TuningParameterId id);
    }
}
