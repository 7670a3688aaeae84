using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Common.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Common.Package
{
    /// <summary>
    /// アラームプロファイル情報のデータ集合体のパッケージインターフェイス
    /// </summary>
    public interface IAlarmProfileInfoPackage
    {
        /// <summary>
        /// アラームプロファイル情報のキャッシュ
        /// </summary>
        IAlarmProfileInfoCache AlarmProfileCache { get; }
    }
}
