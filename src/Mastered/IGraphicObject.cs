using System.Collections.Generic;
using System.ServiceModel;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
    /// <summary>
    /// グラフィック要素を示すインターフェースです．
    /// </summary>
    [ServiceContract]
    public interface IGraphicObject
    {
        /// <summary>
        /// グラフィック要素の名称を返却します．
        /// </summary>
        /// <value>グラフィック要素の名称</value>
        GraphicObjectName Name {
            // Typed name. Id is a separate typed key.
            get;
        }

        /// <summary>
        /// グラフィック要素のIDを返却します．
        /// </summary>
        /// <value>グラフィック要素ID</value>
        GraphicObjectId Id {
            get;
        }

        /// <summary>
        /// 要素の種類を示す名称を返却します．
        /// </summary>
        /// <value></value>
        string Type {
            get;
        }

        /// <summary>
        /// コメントを返却します．
        /// </summary>
        /// <value>グラフィック要素に付与されたコメント．コメントが未定義の場合には<code><see langword="null"/></code>が返却されます．</value>
        string Comment
        {
            // May be null. Check it before use.
            get;
        }

        /// <summary>
        /// 要素間の関係を返却します．
        /// </summary>
        /// <value>要素間の関係</value>
        IList<IGraphicRelationItem> Relations
        {
            // Relations of this object only. Children keep their own lists.
            get;
        }

        /// <summary>
        /// グラフィック要素に所属する子要素を返却します．
        /// </summary>
        /// <returns>子要素</returns>
        IList<IGraphicObject> ChildObjects
        {
            // Children form a tree. Walking it recursively reaches every nested object.
            get;
        }
    }
}
