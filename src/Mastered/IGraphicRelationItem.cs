using System.Collections.Generic;
using System.ServiceModel;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
    /// <summary>
    /// グラフィック要素間の関連を示すインターフェースです．
    /// </summary>
    [ServiceContract]
    public interface IGraphicRelationItem
    {
        /// <summary>
        /// 要素の定義を示すアイテムを返却します．
        /// </summary>
        /// <value>定義アイテム</value>
        IGraphicDefinition Definition {
            // Definition that pairs a type with an optional value.
            get;
        }

        /// <summary>
        /// 式を取得します．
        /// </summary>
        /// <value>式</value>
        string Expression {
            get;
        }

        /// <summary>
        /// 判定番号を取得します．
        /// </summary>
        /// <value>判定番号</value>
        int SetNumber {
            // Integer set number that goes with the expression.
            get;
        }

        /// <summary>
        /// タグ名を格納するプロパティを返却します．
        /// </summary>
        /// <value></value>
        ITagItem TagItem
        {
            // Holds the tag name for this relation.
            get;
        }

        /// <summary>
        /// 対象となるシステムプロジェクトIDを返却します．
        /// </summary>
        SystemProjectId SystemProjectId
        {
            // Together with StationName, this places the element in a project and station.
            get;
        }

        /// <summary>
        /// 対象となるSSの名前を返却します．
        /// </summary>
        /// <value>ステーション名</value>
        StationName StationName
        {
            get;
        }

        /// <summary>
        /// システムプロジェクトの中にElementが定義されているかを判定します．
        /// </summary>
        /// <value>定義されている：<code><see langword="true"/></code>，定義されていない：<code><see langword="false"/></code></value>
        bool IsExistElement
        {
            // Read-only check for whether the element is defined in the system project.
            get;
        }

        /// <summary>
        /// コメントを返却します。 
        /// </summary>
        string Comment
        {
            get;
        }

        string ElementNumber
        {
            // Paired with IControlLogicItem's member of the same name.
            get;
        }

        /// <summary>
        /// モジュールIDを返却します。
        /// </summary>
        string ModuleId
        {
            // Plain string module id.
            get;
        }

        /// <summary>
        /// アプリケーション構造パスを返却します。
        /// </summary>
        string ApplicationStructurePath
        {
            get;
        }

        /// <summary>
        /// システム構造パスを返却します。
        /// </summary>
        string SystemStructurePath
        {
            // Structure paths are plain strings.
            get;
        }

        /// <summary>
        /// プロパティを追加します。
        /// </summary>
        /// <param name="property">プロパティ</param>
        void AddProperty(IDictionary<PropertyItem, string> property);
    }
}
