using System.ServiceModel;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
    /// <summary>
    /// インポートタグとして利用する要素が定義されたステーションを示すインターフェースです．
    /// </summary>
    [ServiceContract]
    public interface IBindingStation
    {
        /// <summary>
        /// 対象となるシステムプロジェクトIDを返却します．
        /// </summary>
        /// <returns>システムプロジェクトID</returns>
        SystemProjectId SystemProjectId
        {
            // Read-only, and keyed by the same two values as IAnalysisCandidate.
            get;
        }

        /// <summary>
        /// 対象となるSSの名前を返却します．
        /// </summary>
        /// <value>ステーション名</value>
        StationName StationName
        {
            // IsValid reports whether the element is valid.
            get;
        }

        /// <summary>
        /// 有効な要素であるかどうかを返却します。
        /// </summary>
        /// <returns></returns>
        bool IsValid();

    }
}
