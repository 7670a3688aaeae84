/*
 * Wraps a core container and keeps its own dictionary from IO signal ID to IO row, which it keeps
 * in step with the rows it adds to or deletes from the core. Row edits (add, delete, value change,
 * URP change) first raise the checkout event so a subscriber can veto them. A veto sets Cancel on
 * the event argument, and the edit then stops before the core or the dictionary is touched.
 * SetIOStocker reloads the core from a stocker and replays the core's added and deleted rows into
 * the dictionary, with checkout notification turned off while it runs. BindAcccessor subscribes to
 * commit-completed events, which are forwarded to the core as the IO or safety IO part of each
 * change set; explicit Dispose removes that subscription.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IO
{
    /// <summary>
    /// コンテナクラス
    /// </summary>
    /// <remarks>
    /// coreコンテナはこのクラスからしか利用しない
    /// このクラスはリビジョンサービス依存の実装を持つ
    /// </remarks>
    public class IOContainer_ :
        IIOContainer,
        IContainerBase,
        IDisposable,
        IIOContainerReaderWriter,
        IEngineeredContainerEventPublisher,
        ICoreContainerGetter
    {
        //  インスタンス変数
        /// <summary>
        /// ロガーインスタンス
        /// </summary>
        private readonly ILogger logger;

        /// <summary>
        /// IO Rowのディクショナリ
        /// </summary>
        private Dictionary<IOSignalId, IIORow> rowDic;

        /// <summary>
        /// コアコンテナのインスタンス
        /// </summary>
        private readonly IContainer container;

        /// <summary>
        /// 大文字に変換するIO Cellのハッシュセット
        /// </summary>
        private readonly HashSet<ColumnInfo> cellInCapitalsHashSet;

        /// <summary>
        /// エンジニアリングコミットイベントパブリッシャ
        /// </summary>
        private IEngineeredCommitEventPublisher engCommitEventPublisher;

        /// <summary>
        /// 破棄済みであるかを表す値
        /// </summary>
        private bool isDisposed;

        //  コンスタラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container">コアコンテナクラス</param>
        public IOContainer_(IContainer container)
        {
            //  ロガーインスタンスを取得
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            //  ディクショナリを作成
            this.rowDic = new Dictionary<IOSignalId, IIORow>();
            //  コアコンテナを格納
            this.container = container;
            //  大文字に変換するセルのハッシュセットを作成
            this.cellInCapitalsHashSet = ColumnInfoHelper.CreateCellInCapitalsColumnInfoHashSet(this.container.ColumnInfoDic.Values);
            //  チェックアウト変更通知可能状態にする
            this.CanNotifyCheckOut = true;
            //  コミット完了イベントパブリッシャを初期化
            this.engCommitEventPublisher = null;
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~IOContainer_()
        {
            //  Disposeオーバーロードを実行( falseのための事 )
            this.Dispose(false);
        }

        #region Dispose
        /// <summary>
        /// Dispose変数利用パターン
        /// </summary>
        public void Dispose()
        {
            // An explicit call passes true, which removes the OnCommitCompleted handler from the
            // publisher bound in BindAcccessor, so later commits no longer reach this instance.
            // Because isDisposed is set on the first run, a second Dispose call does nothing.
            this.Dispose(true);
            // The finalizer would only call Dispose(false), which never unsubscribes and only sets
            // the flag. After an explicit dispose there is nothing left for it to do, so
            // finalization is skipped.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposeオーバーロード
        /// </summary>
        /// <param name="disposing">明示的な呼び出しがされているかを示す値</param>
        protected virtual void Dispose(bool disposing)
        {
            //  既に破棄済みであれば
            if (this.isDisposed)
            {
                //  何もしない
                return;
            }
            //  明示的に呼び出されていて、かつ、イベントパブリッシャのインスタンスが有効であれば
            if (disposing && this.engCommitEventPublisher != null)
            {
                //  コミットイベントパブリッシャが変更完了イベントハンドラを削除
                this.engCommitEventPublisher.OnCommitCompleted -= this.OnCommitCompleted;
            }
            //  破棄済みであることを設定
            this.isDisposed = true;
        }
        #endregion
        //  パブリック変数
        #region Implementation of IContainerBase
        /// <summary>
        /// アクセッサ設定
        /// </summary>
        /// <param name="accessor">アクセッサクラスのインスタンス</param>
        public void BindAcccessor(IEngineeredServiceAccessor accessor)
        {
            //  アクセッサクラスのインスタンスがnullであれば
            if (accessor == null)
            {
                //  例外
                throw new ArgumentNullException(nameof(accessor), "accessor is null");
            }
            //  プロパティを変更する前に、コミットイベントパブリッシャクラスのインスタンスが有効であれば
            if (this.engCommitEventPublisher != null)
            {
                //  ハンドラを削除しておく
                this.engCommitEventPublisher.OnCommitCompleted -= this.OnCommitCompleted;
            }
            //  ハンドラ定義のために、強制変換
            this.engCommitEventPublisher = accessor.GetCommitEventPublisher() as IEngineeredCommitEventPublisher;
            //  強制変換に失敗していれば
            if (this.engCommitEventPublisher == null)
            {
                //  例外
                throw new ArgumentNullException(nameof(this.engCommitEventPublisher), "engCommitEventPublisher is null");
            }
            //  コミット完了イベントハンドラを定義
            this.engCommitEventPublisher.OnCommitCompleted += this.OnCommitCompleted;
        }
        #endregion
        #region Implementation of IIOContainer
        /// <summary>
        /// チェックアウト通知イベントハンドラ定義
        /// </summary>
        public event IODataNotifyCheckOutFilesEventHandler_ OnNotifyCheckOutFiles_;

        /// <summary>
        /// ストッカークラスを定義しコンテナクラスを更新
        /// </summary>
        /// <param name="ioDataStocker">ストッカークラスのインスタンス</param>
        public void SetIOStocker(IIOStocker ioDataStocker)
        {
            //  メソッド名を取得
            string methodName = MethodBase.GetCurrentMethod().Name;
            //  処理の前
            this.logger.Debug("{0} IN", methodName);
            //  メソッドの引数の値がnullであれば
            if (ioDataStocker == null)
            {
                //  エラー
                this.logger.Error("ArgumentNullException");
                //  例外を投げる
                throw new ArgumentNullException(nameof(ioDataStocker), "stocker is null");
            }
            //  エンジニアリングデータストッカー取得
            IEngineeredDataStocker stocker = ioDataStocker.GetEngineeredDataStocker();
            //  コンテナ更新イベントの引数
            EngineeredContainerUpdatedEventArg evtInfo;
            //  編集変更通知状態アクセス用のバックアップ
            bool bk = this.CanNotifyCheckOut;
            //  通知できない状態にしておく ( コンテナクラスを更新する時点で、ロックが取得できないため通知しない )
            this.CanNotifyCheckOut = false;
            // The finally block puts CanNotifyCheckOut back to its saved value and writes the OUT
            // log even when the core update or a dictionary call throws. Deleted rows are handled
            // before added rows, so a row ID that the core reports as both removed and added is
            // not added twice. Dictionary.Remove on a missing ID just returns false, but Add
            // throws on an ID that is already present. OfType skips any list entry that is not an
            // IIORow. If this block throws, evtInfo is never assigned and ContainerUpdated is not
            // raised.
            try
            {
                //  コアコンテナクラスの更新処理を呼び出す
                evtInfo = this.container.SetEngineeredDataStocker(stocker);
                //  削除行を順番に処理する
                foreach (IIORow row in evtInfo.DeletedRowList.OfType<IIORow>())
                {
                    //  ロガー出力
                    this.logger.Debug("Deleting row: " + row.Id.ToString());
                    //  ディクショナリから削除
                    this.rowDic.Remove(row.Id);
                }

                //  追加行を順番に処理する
                foreach (IIORow row in evtInfo.AddedRowList.OfType<IIORow>())
                {
                    //  ロガー出力
                    this.logger.Debug("Adding row  : " + row.Id.ToString());
                    //  ディクショナリに格納
                    this.rowDic.Add(row.Id, row);
                }
            }
            finally
            {
                //  処理の後
                this.logger.Debug("{0} OUT", methodName);
                //  コンテナ更新に若干時間がかかるようなので、先に通知できる状態に戻しておく
                this.CanNotifyCheckOut = bk;
            }
            //  コンテナ更新イベントパブリッシャが有効であれば
            if (this.ContainerUpdated != null)
            {
                //  コンテナ更新イベントの発行
                this.ContainerUpdated(this, evtInfo);
            }
        }

        /// <summary>
        /// IOメンテナンスビュー用のIOコレクションクラスを生成し返す
        /// </summary>
        /// <param name="fileList">メンテナンス操作対象URPFILEリスト</param>
        /// <returns>IOメンテナンスビュー用のIOコレクションクラスのインスタンス</returns>
        /// <remarks>
        /// コンテナのディクショナリからIOコレクションクラスのインスタンスを生成し、メンテナンスビューに返す
        /// </remarks>
        public IIOCollection GetIOConfiguratorViewCollection(IList<Urp> fileList)
        {
            //  指定されたファイルリストから作成したURPFILEのセット
            var fileNameSet = new HashSet<Urp>(fileList);
            //  IOメンテナンスビュー用のIOコレクションクラスのインスタンスを生成し返す
            return new IOCollection_(this.GetIdList(fileNameSet), this, this, new HashSet<Urp>(fileList));
        }

        /// <summary>
        /// IOビュー用のIOコレクションクラスを生成し返す
        /// </summary>
        /// <returns>IOビュー用のIOコレクションクラスのインスタンス</returns>
        /// <remarks>
        /// コンテナのディクショナリのIO信号IDからIOコレクションクラスのインスタンスを生成し、IOビューに返す
        /// </remarks>
        public IIOCollection GetIOConfiguratorViewCollection()
        {
            //  コンテナの行のリストからリストを作成 ( IIOViewをはさんで参照が切れるので、ディクショナリ ... ではマズイ )
            return new IOCollection_(this.rowDic.Keys.ToList(), this, this, new HashSet<Urp>(this.container.GetAllFileList()));
        }

        /// <summary>
        /// トークンクラスのインスタンスを取得
        /// </summary>
        /// <returns>IIOTokenクラスのインスタンス</returns>
        public IIOToken GetIOToken()
        {
            //  コンテナが所持しているトークンクラスを包んで返す
            return new IOToken(this.container.GetToken());
        }

        /// <summary>
        /// 指定したファイルのトークンクラスのインスタンスを取得
        /// </summary>
        /// <param name="fileList">URPFILEリスト</param>
        /// <returns>IIOTokenクラスのインスタンス</returns>
        public IIOToken GetIOToken(IList<Urp> fileList)
        {
            //  コンテナが所持しているトークンクラスを包んで返す
            return new IOToken(this.container.GetToken(fileList));
        }

        /// <summary>
        /// エンジニアリングデータストッカークラスのインスタンスを包んだ、IOデータストッカークラス返す
        /// </summary>
        /// <param name="filePath">URPFILE</param>
        /// <returns>IOデータストッカークラスのインスタンス</returns>
        /// <remarks>
        /// URPFILEで指定されたストッカークラスをラップする
        /// </remarks>
        public IIOStocker GetIOStocker(Urp filePath)
        {
            //  URPのリストのインスタンスを作成
            IList<Urp> urpList = new List<Urp>();
            //  指定したURPFILEを格納
            urpList.Add(filePath);
            //  生成したIOストッカークラスのインスタンスを返す
            return new IOStocker(this.container.GetEngineeredDataStocker(urpList));
        }

        /// <summary>
        /// コンテナが所持する編集変更があったファイルのURPFILEのリストのインスタンスを取得
        /// </summary>
        /// <returns>リビジョンが保証されたデータを持つ編集変更があったファイルのURPFILEのリストのインスタンス</returns>
        public IList<Urp> GetModifiedFileList()
        {
            //  コアコンテナのメソッドを呼び出す
            return this.container.GetModifiedFileList();
        }

        /// <summary>
        /// コンテナが所持している、ロック中のファイルのURPFILEのリストのインスタンスを取得
        /// </summary>
        /// <returns>ファイル情報のリストのインスタンス</returns>
        public IList<Urp> GetAllFileList()
        {
            //  コアコンテナが所持している、ロック中のファイル情報のリストを返す
            return this.container.GetAllFileList();
        }

        /// <summary>
        /// 指定したURPFILEがコンテナが所持しているか否かの確認
        /// </summary>
        /// <param name="filePath">確認するURPFILE</param>
        /// <returns>存在有無</returns>
        public bool HasUrp(Urp filePath)
        {
            //  コアコンテナが所持していて、かつ、ロック中のファイル情報であるか否かを返す
            return this.container.HasUrp(filePath);
        }

        /// <summary>
        /// 編集変更があった旨の管理情報を消去
        /// </summary>
        /// <param name="fileList">URPFILEのリストのインスタンス</param>
        public void ClearModifiedFileList(IList<Urp> fileList)
        {
            //  コアのコンテナのメソッドを呼び出す
            this.container.ClearModifiedFileList(fileList);
        }

        /// <summary>
        /// 編集変更があった旨の管理情報を消去
        /// </summary>
        public void ClearModifiedFileList()
        {
            //  コアのコンテナのメソッドを呼び出す
            this.container.ClearModifiedFileList();
        }
        #endregion
        #region Implement of IIORowDataFunc
        /// <summary>
        /// チェックアウト変更通知フラグ取得
        /// </summary>
        public bool CanNotifyCheckOut { get; private set; }

        /// <summary>
        /// カラム名とカラム情報のDictionaryを返す
        /// </summary>
        public Dictionary<string, ColumnInfo> ColumnInfoDic
        {
            // Each read goes to the core container. The capitals set used by IsValueInCapitals was
            // built once in the constructor from the column values present at that time.
            get
            {
                return this.container.ColumnInfoDic;
            }
        }

        /// <summary>
        /// ColumnInfoのセルが大文字に変更するセルであるか判定
        /// </summary>
        /// <param name="column">カラム情報のインスタンス</param>
        /// <returns>判定結果 ( true : 大文字セルである / false : 大文字ではない )</returns>
        public bool IsValueInCapitals(ColumnInfo column)
        {
            //  大文字に変更するセルのハッシュセットが保持するカラムに含まれていれば、真を返す
            return this.cellInCapitalsHashSet.Contains(column);
        }

        /// <summary>
        /// IO行のインスタンスを返す
        /// </summary>
        /// <param name="id">IO信号ID</param>
        /// <returns>IO行のインスタンス</returns>
        public IIORow GetRow(IOSignalId id)
        {
            //  指定したIDがnullであれば
            if (id == null)
            {
                //  例外を発行
                throw new ArgumentNullException(nameof(id));
            }
            //  IO行のインスタンス
            IIORow row;
            //  ディクショナリから指定したキーに対する値を取得後、キーが存在しなければ
            if (!this.rowDic.TryGetValue(id, out row))
            {
                //  例外を発行
                throw new KeyNotFoundException(ErrorCodeDetailServerServiceEngineeredService.EngineeredIOContainerKeyNotFound, "Specified IOSignalId not found: " + id.ToString());
            }
            //  ディクショナリからIO行のインスタンスを取得し返す
            return this.rowDic[id];
        }

        /// <summary>
        /// IO信号IDを返す
        /// </summary>
        /// <returns>IO信号IDのインスタンス</returns>
        public IOSignalId GetNewIOSignalId()
        {
            //  IO信号IDを作成し返す
            return this.CreateIOSignalId();
        }

        /// <summary>
        /// IO行を追加
        /// </summary>
        /// <param name="sender">呼び出し元のインスタンス</param>
        /// <param name="e">変更情報</param>
        public void AddRow(object sender, IOContainerChangeEventArg e)
        {
            //  例外処理
            if (e == null)
            {
                // A null argument is rejected before any ID is made. A fresh GUID-based ID is
                // always generated, then replaced by e.Id when the caller supplied one. The
                // duplicate check therefore mostly matters for supplied IDs, because
                // CreateIOSignalId already loops until its ID is unused. This overload creates a
                // row with no URP and never raises the checkout event. The core AddRow runs before
                // the dictionary Add, so if the core throws, the dictionary does not gain the row.
                throw new ArgumentNullException(nameof(e));
            }

            //  現時点のインスタンス生成時はこちら
            IOSignalId id = this.CreateIOSignalId();
            //  指定されたIOSignalIdが有効であれば
            if (e.Id != null)
            {
                //  指定されたIOSignalIdを格納
                id = e.Id;
            }
            //  新たなIO信号IDにおいて、ディクショナリをキーに確認し、確認できている場合は処理を続行不可(内部で生成したIO信号IDを再確認)
            if (this.rowDic.ContainsKey(id))
            {
                //  キー重複例外を発行
                throw new DuplicateIdException(ErrorCodeDetailServerServiceEngineeredService.EngineeredIOContainerDuplicatedKey, "Duplicated IOSignalId:" + id.ToString());
            }
            //  IO行を作成
            IORow_ row = new IORow_(id, this);
            //  コアのコンテナの行を引数に呼出し
            this.container.AddRow(row);
            //  IO行のディクショナリを更新
            this.rowDic.Add(row.Id, row);
        }

        /// <summary>
        /// IO行を追加
        /// </summary>
        /// <param name="sender">呼び出し元のインスタンス</param>
        /// <param name="e">変更情報</param>
        /// <param name="urp">URPFILEの情報</param>
        public void AddRow(object sender, IOContainerChangeEventArg e, Urp urp)
        {
            //  例外処理
            if (e == null)
            {
                // The ID is chosen and checked for duplicates in the same way as in the overload
                // without a URP. The difference is that the new row is bound to a file, so the
                // checkout event is raised for that one file before the row is built.
                throw new ArgumentNullException(nameof(e));
            }
            // This overload requires a URP, because it is the single entry in the checkout list
            // and is stored on the new row.
            if (urp == null)
            {
                // Thrown before any ID is generated or the checkout event is raised.
                throw new ArgumentNullException(nameof(urp));
            }

            //  現時点のインスタンス生成時はこちら
            IOSignalId id = this.CreateIOSignalId();
            //  指定されたIOSignalIdが有効であれば
            if (e.Id != null)
            {
                //  指定されたIOSignalIdを格納
                id = e.Id;
            }
            //  新たなIO信号IDにおいて、ディクショナリをキーに確認し、確認できている場合は処理を続行不可(内部で生成したIO信号IDを再確認)
            if (this.rowDic.ContainsKey(id))
            {
                //  キー重複例外を発行
                throw new DuplicateIdException(ErrorCodeDetailServerServiceEngineeredService.EngineeredIOContainerDuplicatedKey, "Duplicated IOSignalId:" + id.ToString());
            }

            //  リストを作成
            IList<Urp> checkoutFileList = new List<Urp>();
            //  引数で渡されたURPをチェックアウト対象ファイルに追加する
            checkoutFileList.Add(urp);

            //  指定したファイルがチェックアウト可能か取得
            if (!this.IsCanceledCheckout(checkoutFileList))
            {
                //  ロガー出力
                this.logger.Debug("Cancel AddRow ...");
                //  キャンセルをセットして呼出し元に戻る
                e.Cancel = true;
                // After a veto nothing has been added to the core or the dictionary. The only sign
                // of the veto is e.Cancel, and the ID generated or supplied for this call is left
                // unused.
                return;
            }
            //  IO行を作成
            IORow_ row = new IORow_(id, urp, this);
            //  コアのコンテナの行を引数に呼出し
            this.container.AddRow(row);
            //  IO行のディクショナリを更新
            this.rowDic.Add(row.Id, row);
        }

        /// <summary>
        /// IO行を削除
        /// </summary>
        /// <param name="sender">呼び出し元のインスタンス</param>
        /// <param name="e">変更情報</param>
        public void DeleteRow(object sender, IOContainerChangeEventArg e)
        {
            //  例外処理
            if (e == null)
            {
                // e.Id is looked up as given, and a Dictionary lookup with a null key throws
                // ArgumentNullException. Rows with no URP are deleted without raising the checkout
                // event. Rows bound to a URP ask for checkout of that one file first. As in
                // AddRow, the core is updated before the dictionary.
                throw new ArgumentNullException(nameof(e));
            }

            //  IO信号行のインスタンス
            IIORow row = null;
            //  ディクショナリから指定したキーに対する値を取得後、キーが存在しなければ
            if (!this.rowDic.TryGetValue(e.Id, out row))
            {
                //  例外を発行
                throw new KeyNotFoundException(ErrorCodeDetailServerServiceEngineeredService.EngineeredIOContainerKeyNotFound, "Specified Id not found: " + e.Id.ToString());
            }
            // IO行にURP情報が格納されていたら
            if (this.IsAssinged2UrpIOSignalId(row.Id))
            {
                //  チェックアウト対象となるURPのリストを作成
                IList<Urp> checkoutFileList = this.CreateCheckoutFileList(row.Id);

                //  指定したファイルがチェックアウト可能か取得
                if (!this.IsCanceledCheckout(checkoutFileList))
                {
                    //  ロガー出力
                    this.logger.Debug("Cancel DeleteRow ...");
                    //  キャンセルをセットして呼出し元に戻る
                    e.Cancel = true;
                    // After a veto the row stays in both the core container and the dictionary.
                    return;
                }
            }
            //  コアのコンテナの行を引数に呼出し
            this.container.DeleteRow(row);
            //  IO行のディクショナリを更新
            this.rowDic.Remove(row.Id);
        }

        /// <summary>
        /// IO行の値を変更
        /// </summary>
        /// <param name="sender">呼び出し元のインスタンス</param>
        /// <param name="e">変更情報</param>
        public void ChangingValue(object sender, IOContainerChangeEventArg e)
        {
            //  例外処理
            if (e == null)
            {
                // When CanNotifyCheckOut is false (for example while SetIOStocker is reloading the
                // core), this returns at once. No checkout event is raised and no file is marked
                // as modified. This method does not change the value itself. It only approves the
                // change and records the row's file as modified. e.Id must be a key in the
                // dictionary, because IsAssinged2UrpIOSignalId indexes it directly and throws
                // KeyNotFoundException otherwise. Rows with no URP pass without any notice.
                throw new ArgumentNullException(nameof(e));
            }
            //  通知が不可であれば
            if (this.CanNotifyCheckOut == false)
            {
                //  通知しない
                return;
            }
            //  IO信号IDに、URP情報が割り当てられていれば
            if (this.IsAssinged2UrpIOSignalId(e.Id))
            {
                //  チェックアウト対象となるURPのリストを作成
                IList<Urp> checkoutFileList = this.CreateCheckoutFileList(e.Id);

                //  指定したファイルをチェックアウトを実行できなければ
                if (!this.IsCanceledCheckout(checkoutFileList))
                {
                    //  デバッグ出力
                    this.logger.Debug("Cancel to change value ...");
                    //  キャンセルを立てて返る
                    e.Cancel = true;
                    // On a veto the row's file is not recorded as modified. The caller learns of
                    // the veto only through e.Cancel.
                    return;
                }
                //  編集変更があったファイルとして設定
                this.container.SetModifiedFileInfo(this.rowDic[e.Id].Urp);
            }
        }

        /// <summary>
        /// IO行のURPが変更
        /// </summary>
        /// <param name="sender">呼び出し元のインスタンス</param>
        /// <param name="changedUrp">ユーザーによって変更されたURP</param>
        /// <param name="e">変更情報</param>
        public void ChangingUrp(object sender, Urp changedUrp, IOContainerChangeEventArg e)
        {
            //  例外処理
            if (e == null)
            {
                // The checkout list holds the row's current URP, if any, then the new URP, if not
                // null. For example, a row on file A moving to B gives [A, B]. A row with no file
                // moving to B gives [B]. A row on A cleared to null gives [A]. Null to null gives
                // an empty list and an early return. A row moved to its own file gives [A, A].
                throw new ArgumentNullException(nameof(e));
            }
            //  リストを作成
            IList<Urp> checkoutFileList = new List<Urp>();
            //  IO行に紐付けられたURP情報が存在したら、チェックアウトしておく
            if (this.IsAssinged2UrpIOSignalId(e.Id))
            {
                // The current file comes first, because the row leaves it. The row for e.Id must
                // exist, or the indexer throws KeyNotFoundException.
                checkoutFileList.Add(this.rowDic[e.Id].Urp);
            }
            //  新しく紐づけるURP情報が存在したら、チェックアウトリストに追加する
            if (this.IsNotNullRefUrp(changedUrp))
            {
                // The new file is added as well, because the row joins it.
                checkoutFileList.Add(changedUrp);
            }
            //  チェックアウト対象ファイルがなければ
            if (checkoutFileList.Count == 0)
            {
                //  何もしないで返る
                return;
            }
            //  チェックアウト変更通知が可能であり、かつ、指定したファイルをチェックアウトできなければ
            if (this.CanNotifyCheckOut && (!this.IsCanceledCheckout(checkoutFileList)))
            {
                //  デバッグ出力
                this.logger.Debug("Cancel to change Urp ...");
                //  キャンセルを立てて返る
                e.Cancel = true;
                // Unlike ChangingValue, this method does not return when CanNotifyCheckOut is
                // false. It only skips the checkout question and still changes the URP and marks
                // the files as modified. The URP is read from the dictionary row before the core
                // changes it, so the core receives the old URP and the new one.
                return;
            }
            //  URPを書き換えて行を変更する処理を呼び出す
            this.container.ChangeRowUrp(this.rowDic[e.Id], this.rowDic[e.Id].Urp, changedUrp);
            //  更新したURPを、コンテナに更新対象フラグを付けるよう指示
            foreach (Urp urp in checkoutFileList)
            {
                // Every file in the list is marked as modified, both the one the row left and the
                // one it joined. The example [A, B] marks both A and B.
                this.container.SetModifiedFileInfo(urp);
            }
        }

        /// <summary>
        /// コンテナ更新後イベント定義
        /// </summary>
        public event EventHandler<EngineeredContainerUpdatedEventArg> ContainerUpdated;
        #endregion
        #region ICoreContainerGetter メンバー
        /// <summary>
        /// コアコンテナを返す
        /// </summary>
        /// <returns>コアコンテナクラスのインスタンス</returns>
        public IContainer GetCoreContainer()
        {
            //  保持しているコンテナのインスタンスを返す
            return this.container;
        }

        #endregion
        //  プライベートメソッド
        /// <summary>
        /// IO信号IDのインスタンスを作成
        /// </summary>
        /// <returns>IO信号IDのインスタンス</returns>
        private IOSignalId CreateIOSignalId()
        {
            //  新しいIOSignalIdを生成
            IOSignalId id = new IOSignalId(Guid.NewGuid());
            //  キーが存在すれば
            while (this.rowDic.ContainsKey(id))
            {
                //  新しいIOSignalIdを再生成
                id = new IOSignalId(Guid.NewGuid());
            }
            //  生成したIOSignalIdを返す
            return id;
        }

        /// <summary>
        /// チェックアウト対象となるURP情報のリストを生成
        /// </summary>
        /// <param name="changingRowId">変更される行のキー</param>
        /// <returns>チェックアウト対象となるURP情報のリスト</returns>
        /// <remarks>
        /// rowIdは必ず存在する前提として扱う
        /// </remarks>
        private IList<Urp> CreateCheckoutFileList(IOSignalId changingRowId)
        {
            //  チェックアウト対象URPリストを初期化しておく
            IList<Urp> checkoutFileList = new List<Urp>();
            //  IO行に紐付けられたURP情報が存在したら、チェックアウトしておく
            if (this.IsAssinged2UrpIOSignalId(changingRowId))
            {
                // There is at most one entry. Both callers (DeleteRow and ChangingValue) have
                // already checked that the row has a URP, so in those calls the list always holds
                // exactly that one file.
                checkoutFileList.Add(this.rowDic[changingRowId].Urp);
            }
            //  チェックアウト対象URPリストを返す
            return checkoutFileList;
        }

        /// <summary>
        /// 指定したファイルがチェックアウト可能か取得
        /// </summary>
        /// <param name="checkoutFileList">チェックアウト対象URPのリスト</param>
        /// <returns>チェックアウト可能であるか否かを表す値 ( true : チェックアウト可能 / false : チェックアウト不可)</returns>
        private bool IsCanceledCheckout(IList<Urp> checkoutFileList)
        {
            //  チェックアウト動作制御用コールバックが定義されていなければ
            if (this.OnNotifyCheckOutFiles_ == null)
            {
                //  チェックアウト可能である
                return true;
            }
            //  イベントのインスタンス生成
            IODataNotifyCheckOutFilesEventArg checkoutInfo = new IODataNotifyCheckOutFilesEventArg(checkoutFileList);
            //  通知呼び出し
            this.OnNotifyCheckOutFiles_(this, checkoutInfo);
            //  処理中断通知が立ったら
            if (checkoutInfo.IsCancel)
            {
                //  チェックアウト通知可能ではない
                return false;
            }

            //  チェックアウト可能である
            return true;
        }

        /// <summary>
        /// URPファイル情報がリソースに格納されているか
        /// </summary>
        /// <param name="id">IO行のID</param>
        /// <returns>判定結果 ( true : 格納されている / false : 格納されていない )</returns>        
        private bool IsAssinged2UrpIOSignalId(IOSignalId id)
        {
            //  指定したキーに紐づくURP情報が割り当てられていれば
            if (this.IsNotNullRefUrp(this.rowDic[id].Urp))
            {
                //  存在している判定を返す
                return true;
            }
            else
            {
                //  存在していない判定を返す
                return false;
            }
        }

        /// <summary>
        /// URPファイル情報がリソースに格納されていない
        /// </summary>
        /// <param name="urp">調べたいファイルのURP情報</param>
        /// <returns>
        /// 判定結果
        /// true : URP情報が未設定 / false : URP情報が設定済み
        /// </returns>
        private bool IsNullRefUrp(Urp urp)
        {
            // Only a comparison with null using ==. The contents of the URP are not inspected.
            if (urp == null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// URPファイル情報が格納されている
        /// </summary>
        /// <param name="urp">調べたいファイルのURP情報</param>
        /// <returns>
        /// 判定結果
        /// true : URP情報が設定済み / false : URP情報が未設定
        /// </returns>
        private bool IsNotNullRefUrp(Urp urp)
        {
            // Used wherever this class asks whether a row, or a new URP, refers to a file.
            return !this.IsNullRefUrp(urp);
        }

        /// <summary>
        /// 指定したURPFILEに紐づくIO信号IDのリストを返す
        /// </summary>
        /// <param name="fileList">調べるファイルのURPFILEセット</param>        
        private ICollection<IOSignalId> GetIdList(ICollection<Urp> fileList)
        {
            // Scans every row and keeps those whose URP is in the given collection. When the
            // collection is a HashSet, as in GetIOConfiguratorViewCollection, each test takes
            // constant time. Rows with a null URP are included only if the collection itself
            // contains null. The result is a new list in dictionary order, so later changes to the
            // dictionary do not affect it.
            return this.rowDic.Values.Where(row => fileList.Contains(row.Urp)).Select(r => r.Id).ToList();
        }

        /// <summary>
        /// 変更完了イベントハンドラ
        /// </summary>
        /// <param name="sender">変更完了イベント発行元パブリッシャクラスのインスタンス</param>
        /// <param name="e">変更完了イベント引数</param>
        private void OnCommitCompleted(object sender, EngineeredCommitCompletedEventArg e)
        {
            //  引数の検査
            if (e.ChangeSetId == null)
            {
                // Raised by the publisher bound in BindAcccessor. A change set with no ID is
                // rejected. The core's ContainerType decides which list is forwarded: IO uses the
                // change set's IO list and SafetyIO uses its SIO list. If the chosen list is null,
                // nothing is forwarded. Any other container type throws NotSupportedException, so
                // a new service type has to be added here before its commits can be handled.
                throw new ArgumentNullException("e.ChangeSetId");
            }
            //  リビジョンの変更情報を教えて貰うためのリストのインスタンス
            IList<IFileChange> changeFileList = null;
            //  コンテナーのサービスタイプに該当するチェンジセットのリストを取得する
            if (this.container.ContainerType == EngineeredServiceType.IO)
            {
                //  チェンジセットにIOの検査対象コンテナが含まれていなければ
                if (e.EngineeredChangeSet.IO == null)
                {
                    //  何もせずに戻る
                    return;
                }
                //  チェンジセットにIOの検査対象コンテナが含まれていれば、リビジョンの変更情報を取得
                changeFileList = e.EngineeredChangeSet.IO;
            }
            else if (this.container.ContainerType == EngineeredServiceType.SafetyIO)
            {
                //  チェンジセットに安全IOの検査対象コンテナが含まれていなければ
                if (e.EngineeredChangeSet.SIO == null)
                {
                    //  何もせずに戻る
                    return;
                }
                //  チェンジセットに安全IOの検査対象コンテナが含まれていれば、リビジョンの変更情報を取得
                changeFileList = e.EngineeredChangeSet.SIO;
            }
            else
            {
                //  検査対象の未実装コンテナか、ハードコーディングの問題のどちらか
                throw new NotSupportedException(this.container.ContainerType.ToString());
            }
            //  コアコンテナのコミット完了処理を呼び出す
            container.OnCommitCompleted(e.ChangeSetId, changeFileList);
        }
    }
}
