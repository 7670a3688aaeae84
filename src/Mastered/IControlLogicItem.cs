using System.Collections.Generic;
using System.ServiceModel;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
    /// <summary>
    /// 制御ロジックに記載されている項目を表現するインターフェースです．
    /// </summary>
    /// <remarks>
    /// 制御ロジック上の項目の全てが本インターフェースを継承している訳ではありません．
    /// </remarks>
    [ServiceContract]
    public interface IControlLogicItem
    {
        /// <summary>
        /// システムプロジェクトIDを返却します．
        /// </summary>
        /// <value>システムプロジェクトID</value>
        SystemProjectId SystemProjectId {
            // Every property is read-only. After the item is built, it changes only through
            // AddProperty.
            get;
        }

        /// <summary>
        /// システムプロジェクト名を返却します．
        /// </summary>
        /// <value>システムプロジェクト名</value>
        SystemProjectName SystemProjectName {
            get;
        }

        /// <summary>
        /// ステーション名を返却します．
        /// </summary>
        /// <value>ステーション名</value>
        StationName StationName {
            get;
        }

        /// <summary>
        /// 項目に含まれるタグ名を返却します．
        /// </summary>
        /// <value>記載されているタグ名．タグ名が存在しない場合には<code><see langword="null"/></code></value>
        string TagName {
            get;
        }

        /// <summary>
        /// 項目に含まれる要素名を返却します．
        /// </summary>
        /// <value>記載されている要素名．要素名が存在しない場合には<code><see langword="null"/></code></value>
        string ElementNumber
        {
            // Nullable like TagName. Check it before building names from it.
            get;
        }

        /// <summary>
        /// 要素名を返却します。
        /// </summary>
        /// <value> 記載されている要素名</value>
        string ElementType
        {
            get;
        }

        /// <summary>
        /// 器種を返却します。
        /// </summary>
        /// <value></value>
        string InstrumentType {
            get;
        }

        /// <summary>
        /// データアイテム名を返却します。
        /// </summary>
        /// <value></value>
        string DataItemName {
            get;
        }

        /// <summary>
        /// コメントを返却します。
        /// </summary>
        /// <value></value>
        string Comment {
            get;
        }

        /// <summary>
        /// モジュールIDを返却します。
        /// </summary>
        /// <value></value>
        string ModuleId {
            // Plain string, whereas ILogicalEngineeringTarget uses ApplicationModuleId for its
            // module id.
            get;
        }

        /// <summary>
        /// アプリケーション構造パスを返却します。
        /// </summary>
        /// <value></value>
        string ApplicationStructurePath {
            get;
        }

        /// <summary>
        /// システム構造パスを返却します。
        /// </summary>
        /// <value></value>
        string SystemStructurePath {
            // Also exposed by IAnalysisCandidate and IGraphicRelationItem.
            get;
        }

        /// <summary>
        /// 要素を一位に識別可能な文字列を返却します。
        /// 要素の記号表記及び，接続タグや属性などの一位の名称を含まない要素については<code><see langword="null"/></code>が返却されます。
        /// 要素名は，「20100729実施_電気計装工事データモデル修正改造」で導入された命名原則に従います。
        /// </summary>
        /// <returns>一意に識別可能な文字列</returns>
        string FullName();

        /// <summary>
        /// プロパティを追加します。
        /// </summary>
        /// <param name="property">プロパティ</param>
        void AddProperty(IDictionary<PropertyItem, string> property);
    }
}
