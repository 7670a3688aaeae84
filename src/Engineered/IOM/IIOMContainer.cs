using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IOM
{
    /// <summary>
    /// Holds IO module data per file (Urp) and records which files were modified. It mirrors
    /// IIOContainer, but its keys are IO_ModuleId.
    /// </summary>
    public interface IIOMContainer : IContainerBase
    {
        /// <summary>
        /// This uses the same check-out event type as IIOContainer. The reader-writer's
        /// CanNotifyCheckOut tells whether the event may be raised.
        /// </summary>
        event Common.IODataNotifyCheckOutFilesEventHandler_ OnNotifyCheckOutFiles_;
   
        /// <summary>
        /// Gives the container the IOM stocker that backs its rows.
        /// </summary>
        void SetIOMStocker(IIOMStocker ioDataStocker);

        /// <summary>
        /// 指定したファイルをEditor表示するための<see cref="IIOMCollection"/>を作成する。
        /// </summary>
        /// <param name="fileList"></param>
        /// <returns></returns>
        IIOMCollection GetIOMConfiguratorViewCollection(IList<Urp> fileList);

        /// <summary>
        /// すべてのファイルをEditor表示するための<see cref="IIOMCollection"/>を作成する。
        /// </summary>
        /// <returns></returns>
        IIOMCollection GetIOMConfiguratorViewCollection();

        /// <summary>
        /// この<see cref="IIOMContainer"/>にロードされている全てのIO Module(行) に対応する<see cref="IIOMToken"/>を取得する。
        /// </summary>
        /// <returns></returns>
        IIOMToken GetIOMToken();

        /// <summary>
        /// 指定したUrp配下のIO Module（行）に対応する<see cref="IIOMToken"/>を取得する。
        /// </summary>
        /// <param name="fileList"></param>
        /// <returns></returns>
        IIOMToken GetIOMToken(IList<Urp> fileList);

        /// <summary>
        /// 指定したUrp配下に存在する<see cref="IIOMStocker"/>を取得する。但し、<see cref="IIOMToken"/>そのものでは取得できない。
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        IIOMStocker GetIOMStocker(Urp filePath);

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
    }

    /// <summary>
    /// 内部処理にアクセスするdelegate
    /// </summary>
    public interface IIOMContainerReaderWriter
    {
        /// <summary>
        /// Lets internal callers check whether a check-out notification may be raised now.
        /// </summary>
        bool CanNotifyCheckOut { get; }

        /// <summary>
        /// IOMコンテナーで使用するカラム情報です。
        /// KeyにはCOLUMN_ID、ValueにColumnInfoをセットしています。
        /// </summary>
        Dictionary<string, ColumnInfo> ColumnInfoDic { get; }

        /// <summary>
        /// Row lookup by module id. Internal counterpart of the collection's indexer.
        /// </summary>
        IIOMRow GetRow(IO_ModuleId id);

        /// <summary>
        /// Produces the id returned by the collection's AddRow() overload that takes no argument.
        /// </summary>
        IO_ModuleId GetNewIO_ModuleId();

        void AddRow(object sender, IOMContainerChangeEventArg e);

        /// <summary>
        /// Overload that also receives a target Urp. The public IIOMCollection has no matching
        /// AddRow overload.
        /// </summary>
        void AddRow(object sender, IOMContainerChangeEventArg e, Urp urp);

        void DeleteRow(object sender, IOMContainerChangeEventArg e);

        void ChangingValue(object sender, IOMContainerChangeEventArg e);

        /// <summary>
        /// Called when a module row moves to another file. The new Urp is passed outside the change
        /// argument.
        /// </summary>
        void ChangingUrp(object sender, Urp changingUrp, IOMContainerChangeEventArg e);
    }
}
