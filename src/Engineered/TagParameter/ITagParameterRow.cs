/*
 * One tag parameter row: its tag id and module id, its cells by position or by column name, and
 * its tag type.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter
{
    /// <summary>
    /// 行を表すインタフェースです。
    /// </summary>
    public interface ITagParameterRow : IRow, IEnumerable<ITagParameterCell>
    {
        TagId Id { get; }
        ApplicationModuleId ApplicationModuleId { get; }

        /// <summary>
        /// Both indexers return ITagParameterCell, so the flags can be read without casting.
        /// </summary>
        ITagParameterCell this[int i] { get; }

        ITagParameterCell this[string columnName] { get; }

        /// <summary>
        /// TermFormerテーブルのレコードのみ返却されるので、TAG_TYPE_CLASSの値が存在するのはTERM_FORMERのみ
        /// </summary>
        ChronusTagType ChronusTagType { get; }
    }
}
