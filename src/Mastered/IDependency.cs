using System.ServiceModel;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
    /// <summary>
    /// 制御ロジック要素間の依存関係を示したインターフェースです．
    /// </summary>
    [ServiceContract]
    public interface IDependency
    {
        /// <summary>
        /// 依存関係の関係元を返却します．
        /// </summary>
        /// <value><seealso cref="IControlLogicItem">制御ロジック要素</seealso></value>
        IControlLogicItem Source {
            // Direction matters: Source and Destination are not interchangeable.
            get;
        }
        /// <summary>
        /// 依存関係の関係先を返却します．
        /// </summary>
        /// <value><seealso cref="IControlLogicItem">制御ロジック要素</seealso></value>
        IControlLogicItem Destination {
            get;
        }
    }
}
