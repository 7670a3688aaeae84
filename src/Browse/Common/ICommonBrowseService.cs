using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Common
{
    /// <summary>
    /// 共通ブラウズのサービスを提供するインターフェース。
    /// </summary>
    public interface ICommonBrowseService
    {
        /// <summary>
        /// アラームプロファイル情報を取得する
        /// </summary>
        /// <returns>アラームプロファイル情報</returns>
        IAlarmProfileInfo GetAlarmProfile();

        /// <summary>
        /// 指定されたシーケンスライブラリの情報群を取得する
        /// </summary>
        /// <param name="sequenceLibraryType">シーケンスライブラリの種別</param>
        /// <returns>シーケンスライブラリの情報群</returns>
        ISequenceLibraryInfoCollection GetSequenceLibraryInfo(SequenceLibraryType sequenceLibraryType);
    }
}
