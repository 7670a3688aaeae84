using System.ServiceModel;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
    /// <summary>
    /// 解析エンジンとの接続を行うインターフェースです．
    /// </summary>
    /// <remarks>
    /// 解析エンジンと接続する場合には，このインターフェースを経由します．
    /// </remarks>
    [ServiceContract(CallbackContract=typeof(IExternalAnalyzer))]
    public interface IAnalyzerConnector
    {
        /// <summary>
        /// 解析エンジンへ接続します．
        /// </summary>
        [OperationContract]
        void Connect();

        /// <summary>
        /// 解析エンジンが処理可能であるかどうかを返却します．
        /// </summary>
        /// <returns>処理可能な場合は<code>true</code>，それ以外は<code>false</code></returns>
        [OperationContract]
        bool IsExist();
    }
}
