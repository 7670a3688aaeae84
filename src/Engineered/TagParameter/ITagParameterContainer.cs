using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common.Serializer;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter
{
    /// <summary>
    /// Holds tag parameter data per file. Unlike the IO containers, it also implements
    /// IPartialContainerOperator and offers views with reference tags.
    /// </summary>
    public interface ITagParameterContainer : IContainerBase, IPartialContainerOperator
    {
        /// <summary>
        /// Uses the plain NotifyCheckOutFilesEventHandler type, not the underscore-suffixed type
        /// used by the IO containers.
        /// </summary>
        event NotifyCheckOutFilesEventHandler OnNotifyCheckOutFiles;

        /// <summary>
        /// DoOverwrite defaults to true. Passing false asks the container not to overwrite its
        /// existing stocker data.
        /// </summary>
        void SetEngineeredDataStocker(ITagParameterStocker stocker, bool DoOverwrite = true);

        /// <summary>
        /// 指定したファイルをEditor表示するための<see cref="ITagParameterCollection"/>を作成する。
        /// </summary>
        /// <param name="fileList"></param>
        /// <returns></returns>
        ITagParameterCollection GetTagParameterViewCollection(IList<Urp> fileList);

        /// <summary>
        /// すべてのファイルをEditor表示するための<see cref="ITagParameterCollection"/>を作成する。
        /// </summary>
        /// <returns></returns>
        ITagParameterCollection GetTagParameterViewCollection();

        /// <summary>
        /// この<see cref="ITagParameterContainer"/>にロードされている全てのTag Parameter(行) に対応する<see cref="ITagParameterToken"/>を取得する。
        /// </summary>
        /// <returns></returns>
        ITagParameterToken GetToken();

        /// <summary>
        /// 指定したファイルに含まれる全てのTag Parameter(行) に対応する<see cref="ITagParameterToken"/>を取得する。
        /// </summary>
        /// <returns></returns>
        ITagParameterToken GetToken(IList<Urp> fileList);

        /// <summary>
        /// 更新があったUrp一覧を取得する。
        /// </summary>
        /// <returns></returns>
        IList<Urp> GetModifiedFileList();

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

        /// <summary>
        /// 指定したUrpの更新有無フラグをクリアーする。
        /// </summary>
        /// <param name="fileList"></param>
        void ClearModifiedFileList(IList<Urp> fileList);

        /// <summary>
        /// 全てのUrpの更新有無フラグをクリアーする。
        /// </summary>
        void ClearModifiedFileList();

        #region 参照Tag対応

        /// <summary>
        /// 指定したファイルをEditor表示するための<see cref="ITagParameterCollection"/>を作成する。
        /// (参照Tag有効)
        /// </summary>
        /// <returns></returns>
        ITagParameterCollection GetTagParameterViewCollectionWithRefTag(IList<Urp> fileList);

        /// <summary>
        /// すべてのファイルをEditor表示するための<see cref="ITagParameterCollection"/>を作成する。
        /// (参照Tag有効)
        /// </summary>
        /// <returns></returns>
        ITagParameterCollection GetTagParameterViewCollectionWithRefTag();

        #endregion
    }
}
