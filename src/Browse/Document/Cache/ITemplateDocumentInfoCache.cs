using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.OOXML.DataModels;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document.Cache
{
    /// <summary>
    /// テンプレートドキュメント情報キャッシュのIF
    /// </summary>
    public interface ITemplateDocumentInfoCache
    {
        /// <summary>
        /// テンプレートファイルのIDを取得する
        /// </summary>
        TemplateDocumentId Id { get; }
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
        /// テンプレートファイルの名称を取得する
        /// </summary>
        string Name { get; }
    }
}
