using System.ServiceModel;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
    /// <summary>
    /// 解析候補を示すインターフェースです．
    /// </summary>
    [ServiceContract]
    public interface IAnalysisCandidate
    {
        /// <summary>
        /// 対象となるシステムプロジェクトIDを返却します．
        /// </summary>
        /// <value>システムプロジェクトID</value>
        SystemProjectId SystemProjectId
        {
            // All members are read-only, so candidates cannot be edited through this interface.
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
        /// 対象となるシステム構造パスを返却します．
        /// </summary>
        /// <value>システム構造パス</value>
        string SystemStructurePath
        {
            // Plain string path, unlike the typed project id and the typed station name.
            get;
        }
    }
}
