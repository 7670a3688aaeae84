using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Common
{
    /// <summary>
    /// アラームプロファイル情報の取得インターフェイス
    /// </summary>
    public interface IAlarmProfileInfo
    {
        /// <summary>
        /// アラームプロファイル名
        /// </summary>
        string AlarmProfileName { get; }

        /// <summary>
        /// 関連付けURP
        /// </summary>
        Urp RelatedUrp { get; }
    }
}
