/*
 * Lets internal code read the columns and rows of a tag parameter container and apply adds,
 * deletes and changes, each reported with a sender and a change event argument.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter
{
    /// <summary>
    /// 内部処理にアクセスするdelegate
    /// </summary>
    public interface ITagParameterContainerReaderWriter
    {
        bool CanNotifyCheckOut { get; }

        /// <summary>
        /// Tagパラメータコンテナーで使用するカラム情報です。
        /// KeyにはCOLUMN_ID、ValueにColumnInfoをセットしています。
        /// </summary>
        Dictionary<string, ColumnInfo> ColumnInfoDic { get; }
        ITagParameterRow GetRow(TagId id);

        /// <summary>
        /// Unlike delete and change, adding a row needs the ChronusTagType of the new row.
        /// </summary>
        void AddRow(object sender, TagParameterContainerChangeEventArg e, DataModel.Modules.Enums.ChronusTagType chronusTagType);

        void DeleteRow(object sender, TagParameterContainerChangeEventArg e);

        void Changing(object sender, TagParameterContainerChangeEventArg e);
    }
}
