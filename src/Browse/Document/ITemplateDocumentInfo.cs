using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.OOXML.DataModels;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document
{
    /// <summary>
    /// テンプレートドキュメントの情報のIF
    /// </summary>
    public interface ITemplateDocumentInfo
    {
        /// <summary>
        /// テンプレートファイルのIDを取得する
        /// </summary>
        TemplateDocumentId Id { get; }
        /// <summary>
        /// テンプレートファイルの名称を取得する
        /// </summary>
        string Name { get; }
        /// <summary>
        /// テンプレートファイルのすべてのスタイル情報を取得する
        /// </summary>
        IEnumerable<StyleInfo> AllStyles { get; }
        /// <summary>
        /// テンプレートファイルのすべての固定フィールド情報を取得する
        /// </summary>
        IDictionary<FixedFieldType, string> AllFixedFields { get; }
        /// <summary>
        /// テンプレートファイルのすべてのカスタムフィールド情報を取得する
        /// </summary>
        IEnumerable<FieldInfo> AllCustomFields { get; }
        /// <summary>
        /// 関連のあるURPLinkつまりはTemplateURPSetを返す
        /// </summary>
        ITemplateUrpSet RelatedUrpSet { get; }
    }
}
