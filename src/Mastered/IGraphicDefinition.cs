using System.ServiceModel;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
    /// <summary>
    /// グラフィックの定義を示すインターフェースです．
    /// </summary>
    [ServiceContract]
    public interface IGraphicDefinition
    {
        /// <summary>
        /// タグの種類を返却します．
        /// </summary>
        /// <value>タグの種類名</value>
        string Type
        {
            // Type name of the tag.
            get;
        }

        /// <summary>
        /// タグの種類に設定する値を返却します．
        /// </summary>
        /// <value>タグの種類に設定する値．未定義の場合は<code><see langword="null"/></code>が返却されます．</value>
        string Value
        {
            // Callers must handle null, which is returned for undefined values.
            get;
        }
    }
}
