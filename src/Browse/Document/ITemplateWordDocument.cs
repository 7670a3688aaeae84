using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.OOXML.DataModels;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document
{
    /// <summary>
    /// テンプレートワードファイルのIF
    /// </summary>
    public interface ITemplateWordDocument
    {
        /// <summary>
        /// テンプレートファイルのすべてのスタイル情報を取得する
        /// </summary>
        IEnumerable<StyleInfo> Styles { get; }
        /// <summary>
        /// テンプレートファイルのすべての固定フィールド情報を取得する
        /// </summary>
        IDictionary<FixedFieldType, string> FixedFields { get; }
        /// <summary>
        /// テンプレートファイルのすべてのカスタムフィールド情報を取得する
        /// </summary>
        IEnumerable<FieldInfo> CustomFields { get; }
    }
}
