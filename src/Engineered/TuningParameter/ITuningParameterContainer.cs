using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TuningParameter
{
    /// <summary>
    /// Holds tuning parameter data per file. It has no modified-file tracking and no check-out
    /// event.
    /// </summary>
    public interface ITuningParameterContainer : IContainerBase
    {
        /// <summary>
        /// isOverwrite defaults to true. Passing false asks the container not to overwrite existing
        /// stocker data.
        /// </summary>
        void SetEngineeredDataStocker(ITuningParameterStocker stocker, bool isOverwrite = true);

        /// <summary>
        /// 指定したファイルをEditor表示するための<see cref="ITuningParameterCollection"/>を作成する。
        /// </summary>
        /// <param name="fileList"></param>
        /// <returns></returns>
        ITuningParameterCollection GetTuningParameterViewCollection(IList<Urp> fileList);

        /// <summary>
        /// すべてのファイルをEditor表示するための<see cref="ITuningParameterCollection"/>を作成する。
        /// </summary>
        /// <returns></returns>
        ITuningParameterCollection GetTuningParameterViewCollection();

        /// <summary>
        /// この<see cref="ITuningParameterContainer"/>にロードされている全てのTuning Parameter(行) に対応する<see cref="ITuningParameterToken"/>を取得する。
        /// </summary>
        /// <returns></returns>
        ITuningParameterToken GetToken();

        /// <summary>
        /// 指定したファイルに含まれる全てのTuning Parameter(行) に対応する<see cref="ITuningParameterToken"/>を取得する。
        /// </summary>
        /// <returns></returns>
        ITuningParameterToken GetToken(IList<Urp> fileList);
        
        /// <summary>
        /// このコンテナーに含まれているすべてのUrpを取得する。
        /// </summary>
        /// <returns></returns>
        IList<Urp> GetAllFileList();

        /// <summary>
        /// 指定したUrpがこのコンテナーに含まれているかどうかを取得する。
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        bool HasUrp(Urp filePath);
    }
}
