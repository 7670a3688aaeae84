using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IO
{
    /// <summary>
    /// Holds IO signal data per file (Urp) and records which files were modified. Editors obtain
    /// views and tokens from it, either for all files or for a chosen file list.
    /// </summary>
    public interface IIOContainer : IContainerBase
    {
        /// <summary>
        /// The event name, including its trailing underscore, is used as it stands. The
        /// reader-writer side reports through CanNotifyCheckOut whether check-out notification may
        /// be raised.
        /// </summary>
        event Common.IODataNotifyCheckOutFilesEventHandler_ OnNotifyCheckOutFiles_;

        /// <summary>
        /// Gives the container the IO stocker that it reads rows from and writes rows to.
        /// </summary>
        void SetIOStocker(IIOStocker ioDataStocker);

        /// <summary>
        /// 指定したファイルをEditor表示するための<see cref="IIOCollection"/>を作成する。
        /// </summary>
        /// <param name="fileList"></param>
        /// <returns></returns>
        IIOCollection GetIOConfiguratorViewCollection(IList<Urp> fileList);

        /// <summary>
        /// すべてのファイルをEditor表示するための<see cref="IIOCollection"/>を作成する。
        /// </summary>
        /// <returns></returns>
        IIOCollection GetIOConfiguratorViewCollection();

        /// <summary>
        /// この<see cref="IIOContainer"/>にロードされている全ての要素(行)に対応する<see cref="IIOToken"/>を取得する。
        /// </summary>
        /// <returns></returns>
        IIOToken GetIOToken();

        /// <summary>
        /// 指定したUrp配下の要素(行)に対応する<see cref="IIOToken"/>を取得する。
        /// </summary>
        /// <param name="fileList"></param>
        /// <returns></returns>
        IIOToken GetIOToken(IList<Urp> fileList);

        /// <summary>
        /// 指定したUrp配下に存在する<see cref="IIOStocker"/>を取得する。但し、Assign一覧+ImportTagにアサインされているUrpのみ。
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        IIOStocker GetIOStocker(Urp filePath);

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
    public interface IIOContainerReaderWriter
    {
        /// <summary>
        /// Lets internal callers check whether a check-out notification may be raised at this
        /// point.
        /// </summary>
        bool CanNotifyCheckOut { get; }

        /// <summary>
        /// I/Oコンテナで使用するカラム情報です。
        /// KeyにはCOLUMN_ID、ValueにColumnInfoをセットしています。
        /// </summary>
        Dictionary<string, ColumnInfo> ColumnInfoDic { get; }

        /// <summary>
        /// 指定されたColumnの値が大文字かどうか判定します。
        /// </summary>
        /// <param name="column"></param>
        /// <returns>大文字の場合はtrue、大文字以外はfalse</returns>
        /// <exception cref="ArgumentNullException">
        /// columnはnullであってはならないが、指定されていないとき。
        /// </exception>
        bool IsValueInCapitals(ColumnInfo column);

        /// <summary>
        /// Row lookup for internal use. IOSignalId is the row key on both the collection side and
        /// the container side.
        /// </summary>
        IIORow GetRow(IOSignalId id);

        /// <summary>
        /// Produces the id that is handed back by the collection's AddRow(), the overload that
        /// takes no argument.
        /// </summary>
        IOSignalId GetNewIOSignalId();

        void AddRow(object sender, IOContainerChangeEventArg e);

        /// <summary>
        /// The Urp overload corresponds to IIOCollection.AddRow(id, urp). That overload is for rows
        /// whose file changes to or from unassigned.
        /// </summary>
        void AddRow(object sender, IOContainerChangeEventArg e,  Urp urp);

        void DeleteRow(object sender, IOContainerChangeEventArg e);

        void ChangingValue(object sender, IOContainerChangeEventArg e);

        /// <summary>
        /// A file change has its own entry point. The new Urp is passed separately from the change
        /// argument instead of being part of a plain value change.
        /// </summary>
        void ChangingUrp(object sender, Urp changingUrp, IOContainerChangeEventArg e);
    }
}
