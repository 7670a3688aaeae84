/*
 * Keeps file lock state in SQLite across three tables. ServerInfo gives each server and project
 * pair a ServerId. LockerInfo holds locker rows keyed by ServerId, working copy and account, with
 * computer name and lock count. LockEntry records each locked path with its locker, light-lock
 * flag and time. Commands are created on the connection of the transaction given to the
 * constructor and enlisted in it. Writes resolve or create the ServerId, then the LockerId, then
 * write entries. Reads join the tables filtered by server, project, working copy and
 * case-insensitive account. Path lists in IN clauses go in batches of ten.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.Linq;
using System.Text;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Persistence.Db.Sqlite;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Persistence.Revision.Db.Sqlite
{
    /// <summary>
    /// SQLite用　ロック情報永続化サービスプロバイダクラス
    /// </summary>
    public class SqliteLockStatusPersister
        : ISqliteLockStatusPersister, ISqliteLockStatusFiller
    {
        #region 定数

        /// <summary>
        /// ロックエントリテーブル名
        /// </summary>
        private const string TBLNM_LOCK_ENTRY = "LockEntry";

        /// <summary>
        /// ロッカー情報テーブル名
        /// </summary>
        private const string TBLNM_LOCKER_INFO = "LockerInfo";

        /// <summary>
        /// サーバー情報テーブル名
        /// </summary>
        private const string TBLNM_SERVER_INFO = "ServerInfo";

        /// <summary>
        /// RPRカラム名
        /// </summary>
        private const string CLMNM_RPR = "Rpr";

        /// <summary>
        /// サーバーIDカラム名
        /// </summary>
        private const string CLMNM_SERVER_ID = "ServerId";

        /// <summary>
        /// ロッカーIDカラム名
        /// </summary>
        private const string CLMNM_LOCKER_ID = "LockerId";

        /// <summary>
        /// 軽いロックかどうかカラム名
        /// </summary>
        private const string CLMNM_IS_LIGHT_LOCK = "IsLightLock";

        /// <summary>
        /// ロック日時カラム名
        /// </summary>
        private const string CLMNM_LOCKED_DATE_TIME = "LockedDateTime";

        /// <summary>
        /// ワーキングコピーIDカラム名
        /// </summary>
        private const string CLMNM_WORKING_COPY_ID = "WorkingCopyId";

        /// <summary>
        /// アカウントカラム名
        /// </summary>
        private const string CLMNM_ACCOUNT = "Account";

        /// <summary>
        /// コンピュータ名カラム名
        /// </summary>
        private const string CLMNM_COMPUTER_NAME = "ComputerName";

        /// <summary>
        /// ロック回数カラム名
        /// </summary>
        private const string CLMNM_LOCK_COUNT = "LockCount";

        /// <summary>
        /// サーバーカラム名
        /// </summary>
        private const string CLMNM_SERVER = "Server";

        /// <summary>
        /// プロジェクトカラム名
        /// </summary>
        private const string CLMNM_PROJECT = "Project";

        /// <summary>
        /// ロッカー情報取得クエリ(サーバー情報との結合)
        /// </summary>
        private const string COMMAND_SELECT_LOCKER_INFO_JOIN_SERVER
            = "SELECT li.* FROM " + TBLNM_LOCKER_INFO + " AS li INNER JOIN " + TBLNM_SERVER_INFO + " AS si "
            + "  ON  li." + CLMNM_SERVER_ID + " = si." + CLMNM_SERVER_ID + " "
            + "  AND si." + CLMNM_SERVER + " = @" + CLMNM_SERVER + " "
            + "  AND si." + CLMNM_PROJECT + " = @" + CLMNM_PROJECT + "";

        /// <summary>
        /// ロッカー情報取得クエリ
        /// </summary>
        private const string COMMAND_SELECT_LOCKER_INFO_JOIN_ENTRY
            = "SELECT li.*, le." + CLMNM_RPR + ", le." + CLMNM_IS_LIGHT_LOCK + ", le." + CLMNM_LOCKED_DATE_TIME + " " 
            + "FROM " + TBLNM_LOCKER_INFO + " AS li INNER JOIN " + TBLNM_LOCK_ENTRY + " AS le "
            + "  ON  li." + CLMNM_LOCKER_ID + " = le." + CLMNM_LOCKER_ID + " "
            + "  AND li." + CLMNM_SERVER_ID + " = le." + CLMNM_SERVER_ID + " "
            + "INNER JOIN " + TBLNM_SERVER_INFO + " AS si "
            + "  ON  li." + CLMNM_SERVER_ID + " = si." + CLMNM_SERVER_ID + " "
            + "  AND si." + CLMNM_SERVER + " = @" + CLMNM_SERVER + " "
            + "  AND si." + CLMNM_PROJECT + " = @" + CLMNM_PROJECT + "";

        /// <summary>
        /// パス全取得のロッカー情報取得クエリ
        /// </summary>
        private const string COMMAND_SELECT_LOCKER_INFO_JOIN_ENTRY_ALL
            = "SELECT DISTINCT li.* "
            + "FROM " + TBLNM_LOCKER_INFO + " AS li INNER JOIN " + TBLNM_LOCK_ENTRY + " AS le "
            + "  ON  li." + CLMNM_LOCKER_ID + " = le." + CLMNM_LOCKER_ID + " "
            + "  AND li." + CLMNM_SERVER_ID + " = le." + CLMNM_SERVER_ID + " "
            + "INNER JOIN " + TBLNM_SERVER_INFO + " AS si "
            + "  ON  li." + CLMNM_SERVER_ID + " = si." + CLMNM_SERVER_ID + " "
            + "  AND si." + CLMNM_SERVER + " = @" + CLMNM_SERVER + " "
            + "  AND si." + CLMNM_PROJECT + " = @" + CLMNM_PROJECT + "";

        /// <summary>
        /// ロッカー情報取得クエリキー(RPR指定条件)
        /// </summary>
        private const string COMMAND_SELECT_LOCKER_INFO_KEY_RPR
            = " WHERE ( {0} ) "
            + "  AND ( li." + CLMNM_WORKING_COPY_ID + " = @" + CLMNM_WORKING_COPY_ID + " "
            + "  AND LOWER(li." + CLMNM_ACCOUNT + ") = LOWER(@" + CLMNM_ACCOUNT + ") )";

        /// <summary>
        /// ロッカー情報取得クエリキー(ロッカー指定条件)
        /// </summary>
        private const string COMMAND_SELECT_LOCKER_INFO_KEY_USER
            = " WHERE li." + CLMNM_WORKING_COPY_ID + " = @" + CLMNM_WORKING_COPY_ID + " "
            + "  AND LOWER(li." + CLMNM_ACCOUNT + ") = LOWER(@" + CLMNM_ACCOUNT + ")";

        /// <summary>
        /// ロッカー情報取得クエリ
        /// </summary>
        private const string COMMAND_SELECT_LOCKER_INFO
            = "SELECT " + CLMNM_LOCKER_ID + " FROM " + TBLNM_LOCKER_INFO + " "
            + "WHERE " + CLMNM_SERVER_ID + " = @" + CLMNM_SERVER_ID + " "
            + "  AND " + CLMNM_WORKING_COPY_ID + " = @" + CLMNM_WORKING_COPY_ID + " "
            + "  AND LOWER(" + CLMNM_ACCOUNT + ") = LOWER(@" + CLMNM_ACCOUNT + ")";

        /// <summary>
        /// ロッカー情報登録クエリ
        /// </summary>
        private const string COMMAND_INSERT_LOCKER_INFO
            = "INSERT INTO " + TBLNM_LOCKER_INFO + " "
            + "(" + CLMNM_SERVER_ID + ", " + CLMNM_WORKING_COPY_ID + ", " 
            + CLMNM_ACCOUNT + ", " + CLMNM_COMPUTER_NAME + ", " + CLMNM_LOCK_COUNT + ") "
            + "VALUES (@" + CLMNM_SERVER_ID + ", @" + CLMNM_WORKING_COPY_ID
            + ", @" + CLMNM_ACCOUNT + ", @" + CLMNM_COMPUTER_NAME + ", @" + CLMNM_LOCK_COUNT + ")";

        /// <summary>
        /// ロッカー情報更新クエリ
        /// </summary>
        private const string COMMAND_UPDATE_LOCKER_INFO
            = "UPDATE " + TBLNM_LOCKER_INFO + " "
            + "SET " + CLMNM_COMPUTER_NAME + " = @" + CLMNM_COMPUTER_NAME + ", "
            + CLMNM_LOCK_COUNT + " = @" + CLMNM_LOCK_COUNT + " "
            + "WHERE " + CLMNM_SERVER_ID + " = @" + CLMNM_SERVER_ID + " "
            + "  AND " + CLMNM_WORKING_COPY_ID + " = @" + CLMNM_WORKING_COPY_ID + " "
            + "  AND LOWER(" + CLMNM_ACCOUNT + ") = LOWER(@" + CLMNM_ACCOUNT + ")";

        /// <summary>
        /// ロッカー情報削除クエリ
        /// </summary>
        private const string COMMAND_DELETE_LOCKER_INFO
            = "DELETE FROM " + TBLNM_LOCKER_INFO + " "
            + "WHERE " + CLMNM_SERVER_ID + " = (SELECT " + CLMNM_SERVER_ID + " FROM " + TBLNM_SERVER_INFO + " "
            + "WHERE " + CLMNM_SERVER + " = @" + CLMNM_SERVER + " "
            + "  AND " + CLMNM_PROJECT + " = @" + CLMNM_PROJECT + ") "
            + "  AND " + CLMNM_WORKING_COPY_ID + " = @" + CLMNM_WORKING_COPY_ID + " "
            + "  AND LOWER(" + CLMNM_ACCOUNT + ") = LOWER(@" + CLMNM_ACCOUNT + ")";

        /// <summary>
        /// サーバー情報取得クエリ
        /// </summary>
        private const string COMMAND_SELECT_SERVER_INFO
            = "SELECT " + CLMNM_SERVER_ID + " FROM " + TBLNM_SERVER_INFO + " "
            + "WHERE " + CLMNM_SERVER + " = @" + CLMNM_SERVER + " "
            + "  AND " + CLMNM_PROJECT + " = @" + CLMNM_PROJECT + "";

        /// <summary>
        /// サーバー情報登録クエリ
        /// </summary>
        private const string COMMAND_INSERT_SERVER_INFO
            = "INSERT INTO " + TBLNM_SERVER_INFO + " "
            + "(" + CLMNM_SERVER + ", " + CLMNM_PROJECT + ") "
            + "VALUES (@" + CLMNM_SERVER + ", @" + CLMNM_PROJECT + ")";

        /// <summary>
        /// ロックエントリ登録クエリ
        /// </summary>
        private const string COMMAND_INSERT_OR_REPLACE_LOCK_ENTRY
            = "INSERT OR REPLACE INTO " + TBLNM_LOCK_ENTRY + " "
            + "(" + CLMNM_RPR + ", " + CLMNM_SERVER_ID + ", " + CLMNM_LOCKER_ID + ", " 
            + CLMNM_IS_LIGHT_LOCK + ", " + CLMNM_LOCKED_DATE_TIME + ") "
            + "VALUES (@" + CLMNM_RPR + ", @" + CLMNM_SERVER_ID + ", @" + CLMNM_LOCKER_ID + ", @"
            + CLMNM_IS_LIGHT_LOCK + ", @" + CLMNM_LOCKED_DATE_TIME + ")";

        /// <summary>
        /// ロックエントリ削除クエリ
        /// </summary>
        private const string COMMAND_DELETE_LOCK_ENTRY
            = "DELETE FROM " + TBLNM_LOCK_ENTRY + " WHERE " + CLMNM_RPR + " IN ({0}) " 
            + "AND " + CLMNM_LOCKER_ID + " = (SELECT li." + CLMNM_LOCKER_ID + " FROM " + TBLNM_LOCKER_INFO + " AS li INNER JOIN " + TBLNM_SERVER_INFO + " AS si "
            + "  ON  li." + CLMNM_SERVER_ID + " = si." + CLMNM_SERVER_ID + " "
            + "  AND si." + CLMNM_SERVER + " = @" + CLMNM_SERVER + " "
            + "  AND si." + CLMNM_PROJECT + " = @" + CLMNM_PROJECT + " "
            + "WHERE li." + CLMNM_WORKING_COPY_ID + " = @" + CLMNM_WORKING_COPY_ID + " "
            + "  AND LOWER(li." + CLMNM_ACCOUNT + ") = LOWER(@" + CLMNM_ACCOUNT + "))";

        /// <summary>
        /// 指定したパスを通るRPRの最大件数
        /// </summary>
        /// <remarks>一度のコマンド実行でのSQL文の長さの上限を抑えるため、
        /// 指定したパスが10を超える場合は、10件単位で分割して処理を行います。</remarks>
        private const int MaxPaths = 10;
        #endregion

        #region メンバー
        /// <summary>
        /// 入力されたトランザクション
        /// </summary>
        private readonly SQLiteTransaction sqliteTransaction;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="transaction">実行時に使用するトランザクション</param>
        /// <exception cref="ArgumentNullException">
        /// transaction が null の場合に送出されます。</exception>
        public SqliteLockStatusPersister(ISqliteTransaction transaction)
        {
            // 入力値をチェックする
            if (transaction == null)
            {
                // The transaction is the only state an instance keeps, and every command in the
                // class is created on its connection, so it has to be present before any query can
                // be built.
                throw new ArgumentNullException("transaction");
            }

            // トランザクションオブジェクトを確保して保持する
            this.sqliteTransaction = transaction.DbTransaction as SQLiteTransaction;
        }
        #endregion

        #region メソッド
        #region 公開メソッド
        
        /// <summary>
        /// ロック状態情報を取得する
        /// </summary>
        /// <param name="upi">プロジェクト識別情報</param>
        /// <param name="paths">対象リリース側相対パス</param>
        /// <param name="isRecursive">再帰的取得の有無</param>
        /// <param name="lockerInfo">ロック情報</param>
        /// <returns>対象リポジトリ側相対パス、ロック状態を関連付けたディクショナリ</returns>
        /// <exception cref="ArgumentNullException">
        /// upi が null の場合に送出されます。<br/>
        /// paths が null の場合に送出されます。<br/>
        /// lockerInfo が null の場合に送出されます。</exception>
        public IDictionary<Rpr, LockStatus> GetLockStatus(UniversalProjectId upi, IEnumerable<Rpr> paths, bool isRecursive, LockerInfo lockerInfo)
        {
            // 入力値をチェックする
            if (upi == null)
            {
                // Returns only locks held by the given locker. Every query used below restricts
                // the joined rows to the working copy ID and account of lockerInfo, comparing the
                // account with LOWER on both sides so case differences are ignored.
                throw new ArgumentNullException("upi");
            }
            if (paths == null)
            {
                throw new ArgumentNullException("paths");
            }
            // The checks run in the order upi, paths, empty paths, lockerInfo. An empty paths
            // sequence therefore returns an empty dictionary before lockerInfo is examined, even
            // when lockerInfo is null.
            if (paths.Count() == 0)
            {
                return new Dictionary<Rpr, LockStatus>();
            }
            if (lockerInfo == null)
            {
                throw new ArgumentNullException("lockerInfo");
            }

            // Overlapping targets are collapsed by TargetPathsHelper before querying, which keeps
            // the batches smaller. The result is enumerated more than once below: once by Count
            // and once by the loop.
            IEnumerable<Rpr> reducedTargetPaths = TargetPathsHelper.ReduceTargetOverlap(paths, isRecursive);

            // Reduceの結果、対象が存在しない場合は、ルート直下のパスが指定されている
            if (reducedTargetPaths.Count() == 0)
            {
                // An empty reduced set switches to the query with no path condition. It returns
                // every entry this locker holds in the project rather than an empty result.
                return this.GetLockStatusByPathsFromRoot(upi, lockerInfo);
            }

            // ロック状態情報ディクショナリ
            IDictionary<Rpr, LockStatus> lockStatusDictionary = new Dictionary<Rpr, LockStatus>();

            // 指定パスが10件以上の場合は、10件ごとに分割して取得する
            List<Rpr> tmpPathList = new List<Rpr>();
            // Paths are buffered and flushed each time ten accumulate. For example, 23 reduced
            // paths run three queries of 10, 10 and 3 paths, all filling the same dictionary.
            foreach (Rpr targetPath in reducedTargetPaths)
            {
                tmpPathList.Add(targetPath);
                if (tmpPathList.Count() >= MaxPaths)
                {
                    // Each batch appends into the shared dictionary. Results from earlier batches
                    // stay, and a path already present is not overwritten by a later batch.
                    this.GetLockStatusByPaths(lockStatusDictionary, upi, isRecursive, lockerInfo, tmpPathList);
                    // The list is reused for the next batch. The batch call has already built and
                    // run its query before returning, so clearing it here loses nothing.
                    tmpPathList.Clear();
                }
            }

            // 分割単位に満たない余りの指定パスを取得する
            if (tmpPathList.Count() > 0)
            {
                // Handles the remainder after the last full batch. With exactly 10 or 20 paths the
                // list is already empty here and no extra query runs.
                this.GetLockStatusByPaths(lockStatusDictionary, upi, isRecursive, lockerInfo, tmpPathList);
                tmpPathList.Clear();
            }

            // Paths that this locker does not hold are simply absent from the dictionary. They are
            // not mapped to an unlocked status.
            return lockStatusDictionary;
        }

        /// <summary>
        /// ロッカー形式でロック済みパス群を取得する
        /// </summary>
        /// <param name="upi">プロジェクト識別情報</param>
        /// <param name="lockerInfo">ロック情報</param>
        /// <returns>ロッカー形式のロック済みパス群</returns>
        /// <exception cref="ArgumentNullException">
        /// upiがnullの場合に送出されます。<br/>
        /// lockerInfoがnullの場合に送出されます。
        /// </exception>
        public LockerLockedPaths GetLockedPaths(UniversalProjectId upi, LockerInfo lockerInfo)
        {
            #region 入力値をチェックする
            // Reads every lock entry of one locker in the project. The query joins LockerInfo to
            // LockEntry on LockerId and ServerId, and to ServerInfo on server and project. It then
            // keeps rows whose working copy ID matches and whose account matches ignoring case.
            if (upi == null)
            {
                throw new ArgumentNullException("upi");
            }
            if (lockerInfo == null)
            {
                throw new ArgumentNullException("lockerInfo");
            }
            #endregion

            IList<LockedPath> lockedPaths = new List<LockedPath>();
            // Stays null when the locker has no entries. The count is only taken from rows of the
            // join, and a locker row without lock entries produces no rows here.
            LockCount lockCount = null;

            using (DataTable dataTableLockEntry =
                this.GetDataTableLockerInfo(upi, lockerInfo, COMMAND_SELECT_LOCKER_INFO_JOIN_ENTRY + COMMAND_SELECT_LOCKER_INFO_KEY_USER))
            {
                foreach (DataRow row in dataTableLockEntry.Rows)
                {
                    // The writers in this class store IsLightLock as the integer 1 or 0, so it is
                    // read as a long and converted. Any nonzero value reads as true.
                    bool isLightLock = Convert.ToBoolean(row.Field<long>(CLMNM_IS_LIGHT_LOCK));
                    // The time text was written with
                    // DateTime.ToString(CultureInfo.InvariantCulture), and parsing with the same
                    // culture reads it back. That default format keeps whole seconds only, so the
                    // value read can differ from the one written by less than a second.
                    DateTime lockedDateTime = DateTime.Parse(row.Field<string>(CLMNM_LOCKED_DATE_TIME), CultureInfo.InvariantCulture);

                    lockedPaths.Add(new LockedPath(
                        new Rpr(row.Field<string>(CLMNM_RPR)),
                        isLightLock,
                        lockedDateTime));

                    // LockCount lives on the LockerInfo row, so every joined row repeats its
                    // locker's value. Only the first row is read, and later rows leave the count
                    // as it is.
                    if (lockCount == null)
                    {
                        lockCount = new LockCount(row.Field<long>(CLMNM_LOCK_COUNT));
                    }
                }
            }

            // With no entries the result holds an empty path list and a null LockCount.
            return new LockerLockedPaths(lockedPaths, lockCount);
        }

        /// <summary>
        /// ロッカー形式でロック回数を取得する
        /// </summary>
        /// <param name="upi">プロジェクト識別情報</param>
        /// <param name="lockerInfo">ロック情報</param>
        /// <returns>ロッカー形式のロック回数</returns>
        /// <exception cref="ArgumentNullException">
        /// upiがnullの場合に送出されます。<br/>
        /// lockerInfoがnullの場合に送出されます。
        /// </exception>
        public LockCount GetLockCount(UniversalProjectId upi, LockerInfo lockerInfo)
        {
            #region 入力値をチェックする
            // Unlike GetLockedPaths, this query joins only LockerInfo and ServerInfo. A locker
            // that holds no lock entries still yields its count.
            if (upi == null)
            {
                throw new ArgumentNullException("upi");
            }
            if (lockerInfo == null)
            {
                throw new ArgumentNullException("lockerInfo");
            }
            #endregion

            using (DataTable dataTableLockerInfo =
                this.GetDataTableLockerInfo(upi, lockerInfo, COMMAND_SELECT_LOCKER_INFO_JOIN_SERVER + COMMAND_SELECT_LOCKER_INFO_KEY_USER))
            {
                if (dataTableLockerInfo.Rows.Count > 0)
                {
                    // Only the first matching locker row is read. The count is the 64-bit integer
                    // written through LockCount.ToLong.
                    return new LockCount(dataTableLockerInfo.Rows[0].Field<long>(CLMNM_LOCK_COUNT));
                }
            }

            // Null means no LockerInfo row matches this working copy and account under the
            // project. That includes the case where the server and project pair has no ServerInfo
            // row yet.
            return null;
        }

        /// <summary>
        /// ロッカーのリストを取得する
        /// </summary>
        /// <param name="upi">プロジェクト識別情報</param>
        /// <returns>ロッカーのリスト</returns>
        /// <exception cref="ArgumentNullException">
        /// upi が null の場合に送出されます。
        /// </exception>
        public IList<LockerInfo> GetLockerInfos(UniversalProjectId upi)
        {
            // Lists the distinct lockers that hold at least one lock entry in the project. The
            // query is an inner join with LockEntry using SELECT DISTINCT li.*, so a locker row
            // with no entries is not returned, such as one created only by UpdateLockCount.
            if (upi == null)
            {
                throw new ArgumentNullException("upi");
            }

            // ロッカー情報リスト
            IList<LockerInfo> lockerInfoList = new List<LockerInfo>();

            using (DataTable dataTableLockerInfo = this.GetDataTableLockerInfo(upi))
            {
                foreach (DataRow row in dataTableLockerInfo.Rows)
                {
                    // The working copy ID column holds the text written from
                    // WorkingCopyId.ToString() and is turned back into an ID through
                    // GuidBase.Parse. The stored lock count is not carried into the returned
                    // objects.
                    lockerInfoList.Add(new LockerInfo(
                        new WorkingCopyId(GuidBase.Parse(row.Field<string>(CLMNM_WORKING_COPY_ID))),
                        new AccountInfo(row.Field<string>(CLMNM_ACCOUNT)),
                        row.Field<string>(CLMNM_COMPUTER_NAME)));
                }
            }

            return lockerInfoList;
        }

        /// <summary>
        /// ロック状態情報を更新する
        /// </summary>
        /// <param name="upi">プロジェクト識別情報</param>
        /// <param name="lockerInfo">ロック情報</param>
        /// <param name="paths">対象リリース側相対パス</param>
        /// <param name="isLightLock">軽いロックかどうか</param>
        /// <param name="lockedDateTimeNow">ロック日時</param>
        /// <exception cref="ArgumentNullException">
        /// upi が null の場合に送出されます。<br/>
        /// lockerInfo が null の場合に送出されます。<br/>
        /// paths が null の場合に送出されます。
        /// </exception>
        public void UpdateLock(UniversalProjectId upi, LockerInfo lockerInfo, IEnumerable<Rpr> paths, bool isLightLock, DateTime lockedDateTimeNow)
        {
            // 入力値をチェックする
            if (upi == null)
            {
                // Writes one lock entry per path, all sharing the same light-lock flag and time,
                // after making sure the server and locker rows exist.
                throw new ArgumentNullException("upi");
            }
            if (lockerInfo == null)
            {
                throw new ArgumentNullException("lockerInfo");
            }
            if (paths == null)
            {
                throw new ArgumentNullException("paths");
            }

            // 更新対象ファイル・フォルダが存在しない場合、処理をスキップする
            if (paths.Count() == 0)
            {
                // An empty sequence returns before GetServerId. Calling with nothing to lock
                // therefore creates no ServerInfo or LockerInfo row.
                return;
            }

            // The order below matters: the ServerId must exist before the locker lookup, and the
            // LockerId before the entries that reference it. paths is enumerated here for the
            // logged count and again by the insert loop, so a lazily built sequence is evaluated
            // several times.
            LoggerManager.Instance.GetLoggerByObject(this)
                .Debug("UpdateLock upi={0} lockerInfo={1} paths={2} isLightLock={3} lockedDateTime={4}",
                    upi, lockerInfo, paths.Count(), isLightLock, lockedDateTimeNow);

            // サーバーIDを取得する
            long serverId = this.GetServerId(upi);

            // ロッカーIDを取得する
            long lockerId = this.GetLockerId(serverId, lockerInfo);

            // ロック状態情報を挿入・更新する
            this.InsertOrReplaceDataTableLockEntry(
                paths, serverId, lockerId, isLightLock, lockedDateTimeNow);
        }

        /// <summary>
        /// ロック状態情報を削除する
        /// </summary>
        /// <param name="upi">プロジェクト識別情報</param>
        /// <param name="lockerInfo">ロック情報</param>
        /// <param name="paths">対象リリース側相対パス</param>
        /// <exception cref="ArgumentNullException">
        /// upi が null の場合に送出されます。<br/>
        /// lockerInfo が null の場合に送出されます。<br/>
        /// paths が null の場合に送出されます。
        /// </exception>
        public void DeleteLock(UniversalProjectId upi, LockerInfo lockerInfo, IEnumerable<Rpr> paths)
        {
            // 入力値をチェックします
            if (upi == null)
            {
                // Removes this locker's entries for the given paths only. The delete matches
                // LockerId through a subquery on server, project, working copy and account, so
                // entries held by other lockers on the same paths are kept.
                throw new ArgumentNullException("upi");
            }
            if (lockerInfo == null)
            {
                throw new ArgumentNullException("lockerInfo");
            }
            if (paths == null)
            {
                throw new ArgumentNullException("paths");
            }

            // 削除対象ファイル・フォルダが存在しない場合、処理をスキップする
            if (paths.Count() == 0)
            {
                // An empty sequence returns without running a statement, which also keeps the IN
                // list built later from being empty.
                return;
            }

            // ロック状態情報を削除する
            this.DeleteDataTableLockEntryDivide(upi, lockerInfo, paths);
        }

        /// <summary>
        /// ロッカー情報のロック回数を更新する
        /// </summary>
        /// <param name="upi">プロジェクト識別情報</param>
        /// <param name="lockerInfo">ロック情報</param>
        /// <param name="lockCount">ロック回数</param>
        /// <exception cref="ArgumentNullException">
        /// upi が null の場合に送出されます。<br/>
        /// lockerInfo がnullの場合に送出されます。<br/>
        /// lockCount がnullの場合に送出されます。
        /// </exception>
        public void UpdateLockCount(UniversalProjectId upi, LockerInfo lockerInfo, LockCount lockCount)
        {
            // 入力値をチェックします
            if (upi == null)
            {
                // Sets the lock count and computer name on the locker row, inserting the row when
                // it is missing. Lock entries are not touched.
                throw new ArgumentNullException("upi");
            }
            if (lockerInfo == null)
            {
                throw new ArgumentNullException("lockerInfo");
            }
            if (lockCount == null)
            {
                throw new ArgumentNullException("lockCount");
            }

            // ロッカー存在確認用クエリ
            string command = COMMAND_INSERT_LOCKER_INFO;

            // The existence check goes through the ServerInfo join. When the server and project
            // pair is not yet registered it finds nothing and INSERT is chosen; GetServerId in the
            // call below then creates the ServerInfo row before the insert uses its ID.
            using (DataTable dataTablelockerInfo = this.GetDataTableLockerInfo(upi, lockerInfo, COMMAND_SELECT_LOCKER_INFO_JOIN_SERVER + COMMAND_SELECT_LOCKER_INFO_KEY_USER))
            {
                if (dataTablelockerInfo.Rows.Count > 0)
                {
                    // ロッカーが存在した場合、更新クエリを指定する
                    command = COMMAND_UPDATE_LOCKER_INFO;
                }

                // ロック回数を更新する
                this.InsertOrUpdateDataTableLockerInfo(this.GetServerId(upi), lockerInfo, lockCount, command);
            }
        }

        /// <summary>
        /// ロッカー形式でロッカーを更新する
        /// </summary>
        /// <param name="upi">プロジェクト識別情報</param>
        /// <param name="lockerInfo">ロック情報</param>
        /// <param name="paths">ロッカー形式のロック済みパス群</param>
        /// <exception cref="ArgumentNullException">
        /// upiがnullの場合に送出されます。<br/>
        /// lockerInfoがnullの場合に送出されます。<br/>
        /// pathsがnullの場合に送出されます。<br/>
        /// paths.LockCountがnullの場合に送出されます。
        /// </exception>
        public void UpdateLocker(UniversalProjectId upi, LockerInfo lockerInfo, LockerLockedPaths paths)
        {
            #region 入力値をチェックする
            // Brings one locker in line with a LockerLockedPaths snapshot. The locker row is
            // written with the snapshot's count, then each listed path is inserted or replaced
            // with its own light-lock flag and time. Entries already stored for this locker whose
            // paths are not in the snapshot are not removed here.
            if (upi == null)
            {
                throw new ArgumentNullException("upi");
            }
            if (lockerInfo == null)
            {
                throw new ArgumentNullException("lockerInfo");
            }
            if (paths == null)
            {
                throw new ArgumentNullException("paths");
            }
            // LockCount is required because the three-argument GetLockerId below writes it to the
            // locker row whether or not the locker already exists.
            if (paths.LockCount == null)
            {
                throw new ArgumentNullException("paths.LockCount");
            }
            #endregion

            // サーバーIDを取得する
            long serverId = this.GetServerId(upi);

            // ロッカーIDを取得する
            long lockerId = this.GetLockerId(serverId, lockerInfo, paths.LockCount);

            // ロック状態情報を挿入・更新する
            this.InsertOrReplaceDataTableLockEntry(paths, serverId, lockerId);
        }

        /// <summary>
        /// ロッカー情報を削除する
        /// </summary>
        /// <param name="upi">プロジェクト識別情報</param>
        /// <param name="lockerInfo">ロック情報</param>
        /// <exception cref="ArgumentNullException">
        /// upi が null の場合に送出されます。<br/>
        /// lockerInfo が null の場合に送出されます。
        /// </exception>
        public void DeleteLocker(UniversalProjectId upi, LockerInfo lockerInfo)
        {
            // 入力値をチェックします
            if (upi == null)
            {
                // The delete statement targets LockerInfo only. It finds the row through a
                // ServerId subquery on server and project plus working copy and case-insensitive
                // account; this method issues no delete against LockEntry.
                throw new ArgumentNullException("upi");
            }
            if (lockerInfo == null)
            {
                throw new ArgumentNullException("lockerInfo");
            }

            // ロッカー情報を削除する
            this.DeleteDataTableLockerInfo(upi, lockerInfo);
        }

        #endregion
        #region 内部処理メソッド

        /// <summary>
        /// 指定したパスに対するロック状態情報のデータテーブルを取得する
        /// </summary>
        /// <param name="upi">プロジェクト識別情報</param>
        /// <param name="paths">対象リリース側相対パス</param>
        /// <param name="isRecursive">再帰的取得の有無</param>
        /// <param name="lockerInfo">ロック情報</param>
        /// <returns>指定したパスに対するロック状態情報のデータテーブル</returns>
        private DataTable GetDataTableLockerInfoByPaths(UniversalProjectId upi, IEnumerable<Rpr> paths, bool isRecursive, LockerInfo lockerInfo)
        {
            // Stays null if an exception is caught and the handler returns instead of throwing.
            DataTable dataTable = null;
            // Declared outside the using block so the catch can pass the SQL to the exception
            // handler. It stays empty if the failure happens before the command text is assigned.
            string targetCommandText = string.Empty;

            try
            {
                using (SQLiteCommand targetCommand = this.sqliteTransaction.Connection.CreateCommand())
                {
                    // These four fixed parameters select the project's server row and this locker.
                    // The values come from upi and lockerInfo, with IDs passed as text from
                    // ToString.
                    SQLiteParameter targetParameterServer = new SQLiteParameter(CLMNM_SERVER, DbType.String);
                    SQLiteParameter targetParameterProject = new SQLiteParameter(CLMNM_PROJECT, DbType.String);
                    SQLiteParameter targetParameterWorkingCopyId = new SQLiteParameter(CLMNM_WORKING_COPY_ID, DbType.String);
                    SQLiteParameter targetParameterAccount = new SQLiteParameter(CLMNM_ACCOUNT, DbType.String);

                    targetParameterServer.Value = upi.Server;
                    targetParameterProject.Value = upi.ProjectId.ToString();
                    targetParameterWorkingCopyId.Value = lockerInfo.WorkingCopyId.ToString();
                    targetParameterAccount.Value = lockerInfo.AccountInfo.Account;

                    targetCommand.Parameters.Add(targetParameterServer);
                    targetCommand.Parameters.Add(targetParameterProject);
                    targetCommand.Parameters.Add(targetParameterWorkingCopyId);
                    targetCommand.Parameters.Add(targetParameterAccount);

                    // Path parameters are numbered from 1, and the counter keeps running into the
                    // recursive loop. That keeps every parameter name unique within the command.
                    int valueCount = 1;
                    StringBuilder pathCondition = new StringBuilder("le.Rpr IN (");
                    // Builds an IN list of numbered parameters; for paths a and b it becomes
                    // le.Rpr IN (@Value_1, @Value_2). No path text is placed into the SQL itself.
                    foreach (Rpr path in paths)
                    {
                        SQLiteParameter targetParameterValue = new SQLiteParameter("Value_" + valueCount.ToString(), DbType.String);
                        targetParameterValue.Value = path.RelativePath;

                        // The separator goes before every value except the first.
                        if (valueCount > 1)
                        {
                            pathCondition.Append(", ");
                        }
                        pathCondition.Append("@" + targetParameterValue.ParameterName);

                        targetCommand.Parameters.Add(targetParameterValue);
                        valueCount = valueCount + 1;
                    }
                    pathCondition.Append(")");
                    
                    // 再帰的取得の場合
                    if(isRecursive)
                    {
                        // Recursive lookups also match descendants: each path adds an OR with a
                        // LIKE pattern made of the path, a backslash and the % wildcard.
                        // Continuing the example, a and b add OR le.Rpr LIKE @Value_3 OR le.Rpr
                        // LIKE @Value_4 with values a\% and b\%.
                        foreach(Rpr path in paths)
                        {
                            SQLiteParameter targetParameterValue = new SQLiteParameter("Value_" + valueCount.ToString(), DbType.String);
                            // The pattern matches only names that continue past a backslash after
                            // the path. The path itself is covered by the IN list built above.
                            targetParameterValue.Value = path.RelativePath + @"\%";
                            pathCondition.Append(" OR le.Rpr LIKE @" + targetParameterValue.ParameterName);

                            targetCommand.Parameters.Add(targetParameterValue);
                            valueCount = valueCount + 1;
                        }
                    }

                    // The whole path condition is substituted into the parenthesized {0} of the
                    // RPR key clause. This keeps the ORs grouped, so the working copy and account
                    // filter applies to every alternative.
                    targetCommand.CommandText = COMMAND_SELECT_LOCKER_INFO_JOIN_ENTRY + 
                        string.Format(CultureInfo.InvariantCulture, COMMAND_SELECT_LOCKER_INFO_KEY_RPR, pathCondition.ToString());

                    targetCommandText = targetCommand.CommandText;
                    // Enlisted in the held transaction like every other command in this class, so
                    // uncommitted writes made through this instance are part of the same unit of
                    // work.
                    targetCommand.Transaction = this.sqliteTransaction;

                    dataTable = this.GetDataTableCommon(targetCommand);
                }
            }
            catch (Exception exp)
            {
                // The SQL passed along is the final text, including the substituted path
                // condition.
                ExceptionHandler.HandlePersistenceException(exp, targetCommandText);
            }

            return dataTable;
        }

        /// <summary>
        /// ルート直下のロック状態情報のデータテーブルを取得する
        /// </summary>
        /// <param name="upi">プロジェクト識別情報</param>
        /// <param name="lockerInfo">ロック情報</param>
        /// <returns>指定したパスに対するロック状態情報のデータテーブル</returns>
        private DataTable GetDataTableLockerInfoByPathsFromRoot(UniversalProjectId upi, LockerInfo lockerInfo)
        {
            // Uses the same locker filter as the path query but with no path condition, so every
            // entry this locker holds in the project is returned. GetLockStatus uses it when
            // target reduction leaves no paths.
            DataTable dataTable = null;
            string targetCommandText = string.Empty;

            try
            {
                using (SQLiteCommand targetCommand = this.sqliteTransaction.Connection.CreateCommand())
                {
                    SQLiteParameter targetParameterServer = new SQLiteParameter(CLMNM_SERVER, DbType.String);
                    SQLiteParameter targetParameterProject = new SQLiteParameter(CLMNM_PROJECT, DbType.String);
                    SQLiteParameter targetParameterWorkingCopyId = new SQLiteParameter(CLMNM_WORKING_COPY_ID, DbType.String);
                    SQLiteParameter targetParameterAccount = new SQLiteParameter(CLMNM_ACCOUNT, DbType.String);

                    targetParameterServer.Value = upi.Server;
                    targetParameterProject.Value = upi.ProjectId.ToString();
                    targetParameterWorkingCopyId.Value = lockerInfo.WorkingCopyId.ToString();
                    targetParameterAccount.Value = lockerInfo.AccountInfo.Account;

                    targetCommand.Parameters.Add(targetParameterServer);
                    targetCommand.Parameters.Add(targetParameterProject);
                    targetCommand.Parameters.Add(targetParameterWorkingCopyId);
                    targetCommand.Parameters.Add(targetParameterAccount);

                    // The user key clause has no {0} placeholder, so it is appended as it is,
                    // without formatting.
                    targetCommand.CommandText = COMMAND_SELECT_LOCKER_INFO_JOIN_ENTRY + COMMAND_SELECT_LOCKER_INFO_KEY_USER;

                    targetCommandText = targetCommand.CommandText;
                    targetCommand.Transaction = this.sqliteTransaction;

                    dataTable = this.GetDataTableCommon(targetCommand);
                }
            }
            catch (Exception exp)
            {
                ExceptionHandler.HandlePersistenceException(exp, targetCommandText);
            }

            return dataTable;
        }

        /// <summary>
        /// ロッカー情報のデータテーブルを取得する
        /// </summary>
        /// <param name="upi">プロジェクト識別情報</param>
        /// <param name="lockerInfo">ロック情報</param>
        /// <param name="commandText">クエリ</param>
        /// <returns>ロッカー情報のデータテーブル</returns>
        private DataTable GetDataTableLockerInfo(UniversalProjectId upi, LockerInfo lockerInfo, string commandText)
        {
            // Runs any locker-keyed query whose parameters are server, project, working copy and
            // account. Callers pass either the join with ServerInfo or the join with LockEntry,
            // each followed by the user key clause.
            DataTable dataTable = null;
            string targetCommandText = string.Empty;

            try
            {
                // The command returned by SetCommonCommandLockerInfo is owned and disposed here.
                using (SQLiteCommand targetCommand = this.SetCommonCommandLockerInfo(upi, lockerInfo, commandText))
                {
                    targetCommandText = targetCommand.CommandText;

                    dataTable = this.GetDataTableCommon(targetCommand);
                }
            }
            catch (Exception exp)
            {
                ExceptionHandler.HandlePersistenceException(exp, targetCommandText);
            }

            return dataTable;
        }

        /// <summary>
        /// ロッカー情報のデータテーブルを取得する
        /// </summary>
        /// <param name="serverId">サーバーID</param>
        /// <param name="lockerInfo">ロック情報</param>
        /// <returns>ロッカー情報のデータテーブル</returns>
        private DataTable GetDataTableLockerInfo(long serverId, LockerInfo lockerInfo)
        {
            // Looks a locker up by an already resolved ServerId instead of server and project
            // text, and returns only its LockerId column. Both GetLockerId overloads call it
            // before and after writing the locker row.
            DataTable dataTable = null;
            string targetCommandText = string.Empty;

            try
            {
                using (SQLiteCommand targetCommand = this.sqliteTransaction.Connection.CreateCommand())
                {
                    targetCommand.Transaction = this.sqliteTransaction;
                    targetCommand.CommandText = COMMAND_SELECT_LOCKER_INFO;

                    targetCommand.Parameters.Add(CLMNM_SERVER_ID, DbType.Int64);
                    targetCommand.Parameters.Add(CLMNM_WORKING_COPY_ID, DbType.String);
                    targetCommand.Parameters.Add(CLMNM_ACCOUNT, DbType.String);

                    // The query lowers both sides of the account comparison, so accounts that
                    // differ only in case resolve to the same locker.
                    targetCommand.Parameters[CLMNM_SERVER_ID].Value = serverId;
                    targetCommand.Parameters[CLMNM_WORKING_COPY_ID].Value = lockerInfo.WorkingCopyId.ToString();
                    targetCommand.Parameters[CLMNM_ACCOUNT].Value = lockerInfo.AccountInfo.Account;

                    targetCommandText = targetCommand.CommandText;

                    dataTable = this.GetDataTableCommon(targetCommand);
                }
            }
            catch (Exception exp)
            {
                ExceptionHandler.HandlePersistenceException(exp, targetCommandText);
            }

            return dataTable;
        }

        /// <summary>
        /// ロッカー情報のデータテーブルを取得する
        /// </summary>
        /// <param name="upi">プロジェクト識別情報</param>
        /// <returns>ロッカー情報のデータテーブル</returns>
        private DataTable GetDataTableLockerInfo(UniversalProjectId upi)
        {
            // Feeds GetLockerInfos with the distinct locker rows that have entries in the project.
            // Working copy and account are not filtered here, so every locker in the project is
            // included.
            DataTable dataTable = null;
            string targetCommandText = string.Empty;

            try
            {
                using (SQLiteCommand targetCommand = this.sqliteTransaction.Connection.CreateCommand())
                {
                    targetCommand.Transaction = this.sqliteTransaction;

                    targetCommand.Parameters.Add(CLMNM_SERVER, DbType.String);
                    targetCommand.Parameters.Add(CLMNM_PROJECT, DbType.String);

                    // 指定したプロジェクトに対するロッカー情報を全取得とする
                    targetCommand.CommandText = COMMAND_SELECT_LOCKER_INFO_JOIN_ENTRY_ALL;

                    targetCommand.Parameters[CLMNM_SERVER].Value = upi.Server;
                    targetCommand.Parameters[CLMNM_PROJECT].Value = upi.ProjectId.ToString();

                    targetCommandText = targetCommand.CommandText;

                    dataTable = this.GetDataTableCommon(targetCommand);
                }
            }
            catch (Exception exp)
            {
                ExceptionHandler.HandlePersistenceException(exp, targetCommandText);
            }

            return dataTable;
        }

        /// <summary>
        /// サーバー情報のデータテーブルを取得する
        /// </summary>
        /// <param name="upi">プロジェクト識別情報</param>
        /// <returns>サーバー情報のデータテーブル</returns>
        private DataTable GetDataTableServerInfo(UniversalProjectId upi)
        {
            // Returns the ServerId rows for the server and project pair. GetServerId treats zero
            // rows as not yet registered.
            DataTable dataTable = null;
            string targetCommandText = string.Empty;

            try
            {
                using (SQLiteCommand targetCommand = this.SetCommonCommandServerInfo(upi, COMMAND_SELECT_SERVER_INFO))
                {
                    targetCommandText = targetCommand.CommandText;

                    dataTable = this.GetDataTableCommon(targetCommand);
                }
            }
            catch (Exception exp)
            {
                ExceptionHandler.HandlePersistenceException(exp, targetCommandText);
            }

            return dataTable;
        }

        /// <summary>
        /// 共通のデータテーブルを取得する
        /// </summary>
        /// <param name="sqliteCommand">SQLiteコマンドオブジェクト</param>
        /// <returns>データテーブル</returns>
        private DataTable GetDataTableCommon(SQLiteCommand sqliteCommand)
        {
            // Every read in this class goes through here. The adapter is disposed before
            // returning, while the command's disposal stays with the caller.
            DataTable dataTable = new DataTable();
            // The invariant locale keeps the table's culture-dependent string comparisons
            // independent of the machine culture.
            dataTable.Locale = CultureInfo.InvariantCulture;

            using (SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(sqliteCommand))
            {
                // Column types are taken from the source before rows are loaded. Callers then read
                // integer columns with Field<long> and text columns with Field<string>.
                dataAdapter.FillSchema(dataTable, SchemaType.Source);
                dataAdapter.Fill(dataTable);
            }
            return dataTable;
        }

        /// <summary>
        /// ロッカー情報を挿入・更新する
        /// </summary>
        /// <param name="serverId">サーバーID</param>
        /// <param name="lockerInfo">ロック情報</param>
        /// <param name="lockCount">ロック回数</param>
        /// <param name="commandText">更新用クエリ</param>
        private void InsertOrUpdateDataTableLockerInfo(long serverId, LockerInfo lockerInfo, LockCount lockCount, string commandText)
        {
            // Runs either the INSERT or the UPDATE text on LockerInfo with the same five
            // parameters. The INSERT uses all five; the UPDATE sets ComputerName and LockCount on
            // the row matched by ServerId, WorkingCopyId and case-insensitive Account.
            string targetCommandText = string.Empty;

            try
            {
                using (SQLiteCommand sqliteCommandLockerInfo = this.sqliteTransaction.Connection.CreateCommand())
                {
                    sqliteCommandLockerInfo.Transaction = this.sqliteTransaction;

                    sqliteCommandLockerInfo.Parameters.Add(CLMNM_SERVER_ID, DbType.Int64);
                    sqliteCommandLockerInfo.Parameters.Add(CLMNM_WORKING_COPY_ID, DbType.String);
                    sqliteCommandLockerInfo.Parameters.Add(CLMNM_ACCOUNT, DbType.String);
                    sqliteCommandLockerInfo.Parameters.Add(CLMNM_COMPUTER_NAME, DbType.String);
                    sqliteCommandLockerInfo.Parameters.Add(CLMNM_LOCK_COUNT, DbType.Int64);
                    sqliteCommandLockerInfo.CommandText = commandText;

                    sqliteCommandLockerInfo.Parameters[CLMNM_SERVER_ID].Value = serverId;
                    sqliteCommandLockerInfo.Parameters[CLMNM_WORKING_COPY_ID].Value = lockerInfo.WorkingCopyId.ToString();
                    sqliteCommandLockerInfo.Parameters[CLMNM_ACCOUNT].Value = lockerInfo.AccountInfo.Account;
                    sqliteCommandLockerInfo.Parameters[CLMNM_COMPUTER_NAME].Value = lockerInfo.ComputerName;
                    // The count is stored as a 64-bit integer through ToLong, which GetLockedPaths
                    // and GetLockCount read back with Field<long>.
                    sqliteCommandLockerInfo.Parameters[CLMNM_LOCK_COUNT].Value = lockCount.ToLong();

                    targetCommandText = sqliteCommandLockerInfo.CommandText;

                    // An UPDATE that matches no row changes nothing and raises no error, and the
                    // affected-row count is not checked.
                    sqliteCommandLockerInfo.ExecuteNonQuery();
                }
            }
            catch (Exception exp)
            {
                ExceptionHandler.HandlePersistenceException(exp, targetCommandText);
            }
        }

        /// <summary>
        /// ロッカー情報を削除する
        /// </summary>
        /// <param name="upi">プロジェクト識別情報</param>
        /// <param name="lockerInfo">ロック情報</param>
        private void DeleteDataTableLockerInfo(UniversalProjectId upi, LockerInfo lockerInfo)
        {
            // Uses the shared locker command, whose server and project parameters feed the
            // ServerId subquery of the delete statement.
            string targetCommandText = string.Empty;

            try
            {
                using (SQLiteCommand targetCommand = this.SetCommonCommandLockerInfo(upi, lockerInfo, COMMAND_DELETE_LOCKER_INFO))
                {
                    targetCommandText = targetCommand.CommandText;

                    targetCommand.ExecuteNonQuery();
                }
            }
            catch (Exception exp)
            {
                ExceptionHandler.HandlePersistenceException(exp, targetCommandText);
            }
        }

        /// <summary>
        /// サーバー情報に挿入する
        /// </summary>
        /// <param name="upi">プロジェクト識別情報</param>        
        private void InsertDataTableServerInfo(UniversalProjectId upi)
        {
            // Adds a ServerInfo row for the server and project. ServerId is not supplied, so its
            // value comes from the table itself, and GetServerId reads it back with a second
            // select.
            string targetCommandText = string.Empty;

            try
            {
                using (SQLiteCommand targetCommand = this.SetCommonCommandServerInfo(upi, COMMAND_INSERT_SERVER_INFO))
                {
                    targetCommandText = targetCommand.CommandText;

                    targetCommand.ExecuteNonQuery();
                }
            }
            catch (Exception exp)
            {
                ExceptionHandler.HandlePersistenceException(exp, targetCommandText);
            }
        }

        /// <summary>
        /// ロックエントリに挿入・更新する
        /// </summary>
        /// <param name="paths">対象リリース側相対パス</param>
        /// <param name="serverId">サーバーID</param>
        /// <param name="lockerId">ロッカーID</param>
        /// <param name="isLightLock">軽いロックかどうか</param>
        /// <param name="lockedDateTime">ロック日時</param>
        private void InsertOrReplaceDataTableLockEntry(IEnumerable<Rpr> paths, long serverId, long lockerId, bool isLightLock, DateTime lockedDateTime)
        {
            // paths.Count() in this log call enumerates the sequence once more before the loop
            // below.
            LoggerManager.Instance.GetLoggerByObject(this)
                    .Debug("InsertOrReplaceDataTableLockEntry serverId={0} lockerId={1} isLightLock={2} lockedDateTime={3} paths.Count={4}",
                        serverId, lockerId, isLightLock, lockedDateTime, paths.Count());

            string targetCommandText = string.Empty;

            try
            {
                // One command is reused for every path. ServerId, LockerId, flag and time are set
                // once, and only Rpr changes between executions.
                using (SQLiteCommand sqliteCommandInsertOrReplaceLockEntry = this.CheckInsertOrReplaceCommandLockEntry())
                {
                    sqliteCommandInsertOrReplaceLockEntry.Parameters[CLMNM_SERVER_ID].Value = serverId;
                    sqliteCommandInsertOrReplaceLockEntry.Parameters[CLMNM_LOCKER_ID].Value = lockerId;
                    // Written as 1 or 0 because the column is read back as an integer and
                    // converted to a bool.
                    sqliteCommandInsertOrReplaceLockEntry.Parameters[CLMNM_IS_LIGHT_LOCK].Value = isLightLock ? 1 : 0;
                    // Stored as invariant-culture text, the form GetLockedPaths parses back.
                    sqliteCommandInsertOrReplaceLockEntry.Parameters[CLMNM_LOCKED_DATE_TIME].Value = lockedDateTime.ToString(CultureInfo.InvariantCulture);

                    foreach (Rpr path in paths)
                    {
                        sqliteCommandInsertOrReplaceLockEntry.Parameters[CLMNM_RPR].Value = path.RelativePath;

                        // Recorded inside the loop so the text of the failing statement reaches
                        // the handler. It is the same text for every path, since the values travel
                        // as parameters.
                        targetCommandText = sqliteCommandInsertOrReplaceLockEntry.CommandText;

                        // INSERT OR REPLACE lets a path that is already stored be rewritten
                        // instead of failing, as far as the unique constraints of LockEntry
                        // decide. A failure partway through leaves the earlier paths written
                        // inside the transaction.
                        sqliteCommandInsertOrReplaceLockEntry.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception exp)
            {
                ExceptionHandler.HandlePersistenceException(exp, targetCommandText);
            }
        }

        /// <summary>
        /// ロックエントリに挿入・更新する
        /// </summary>
        /// <param name="paths">ロッカー形式のロック済みパス群</param>
        /// <param name="serverId">サーバーID</param>
        /// <param name="lockerId">ロッカーID</param>
        private void InsertOrReplaceDataTableLockEntry(LockerLockedPaths paths, long serverId, long lockerId)
        {
            // Reuses one command the same way as the overload above, except that the light-lock
            // flag and time come from each LockedPath and are set inside the loop.
            string targetCommandText = string.Empty;

            try
            {
                using (SQLiteCommand sqliteCommandInsertOrReplaceLockEntry = this.CheckInsertOrReplaceCommandLockEntry())
                {
                    sqliteCommandInsertOrReplaceLockEntry.Parameters[CLMNM_SERVER_ID].Value = serverId;
                    sqliteCommandInsertOrReplaceLockEntry.Parameters[CLMNM_LOCKER_ID].Value = lockerId;

                    foreach (LockedPath path in paths.Paths)
                    {
                        sqliteCommandInsertOrReplaceLockEntry.Parameters[CLMNM_RPR].Value = path.Path.RelativePath;
                        sqliteCommandInsertOrReplaceLockEntry.Parameters[CLMNM_IS_LIGHT_LOCK].Value = path.IsLightLock ? 1 : 0;
                        sqliteCommandInsertOrReplaceLockEntry.Parameters[CLMNM_LOCKED_DATE_TIME].Value = path.LockedDateTime.ToString(CultureInfo.InvariantCulture);

                        targetCommandText = sqliteCommandInsertOrReplaceLockEntry.CommandText;

                        sqliteCommandInsertOrReplaceLockEntry.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception exp)
            {
                ExceptionHandler.HandlePersistenceException(exp, targetCommandText);
            }
        }

        /// <summary>
        /// ロック状態情報のディクショナリに取得結果を格納する
        /// </summary>
        /// <param name="lockStatusDictionary">ロック状態情報のディクショナリ</param>
        /// <param name="upi">プロジェクト識別情報</param>
        /// <param name="isRecursive">再帰的取得の有無</param>
        /// <param name="lockerInfo">ロック情報</param>
        /// <param name="localDivPaths">対象リリース側相対パス (分割後)</param>
        private void GetLockStatusByPaths(IDictionary<Rpr, LockStatus> lockStatusDictionary, UniversalProjectId upi, bool isRecursive, LockerInfo lockerInfo, List<Rpr> localDivPaths)
        {
            // Takes one batch of at most ten paths and merges its rows into the caller's
            // dictionary. The table is disposed after merging.
            using (DataTable tmpDataTable = this.GetDataTableLockerInfoByPaths(upi, localDivPaths, isRecursive, lockerInfo))
            {
                this.AddLockStatusFromDataTable(lockStatusDictionary, tmpDataTable);
            }
        }

        /// <summary>
        /// ルート直下のロック状態情報ディクショナリを取得する
        /// </summary>
        /// <param name="upi">プロジェクト識別情報</param>
        /// <param name="lockerInfo">ロック情報</param>
        /// <returns>ルート直下のロック状態情報のディクショナリ</returns>
        private IDictionary<Rpr, LockStatus> GetLockStatusByPathsFromRoot(UniversalProjectId upi, LockerInfo lockerInfo)
        {
            // Builds a new dictionary instead of filling a shared one, because this lookup
            // replaces the batched one entirely.
            using (DataTable tmpDataTable = this.GetDataTableLockerInfoByPathsFromRoot(upi, lockerInfo))
            {
                IDictionary<Rpr, LockStatus> rootLockStatusDictionary = new Dictionary<Rpr, LockStatus>();
                this.AddLockStatusFromDataTable(rootLockStatusDictionary, tmpDataTable);

                return rootLockStatusDictionary;
            }
        }

        /// <summary>
        /// データテーブルから取得した結果をディクショナリに格納する
        /// </summary>
        /// <param name="lockStatusDictionary">ロック状態情報を関連付けたDictionary</param>
        /// <param name="dataTable">モジュールロック状態情報取得結果のデータテーブル</param>
        private void AddLockStatusFromDataTable(IDictionary<Rpr, LockStatus> lockStatusDictionary, DataTable dataTable)
        {
            // Rows are keyed by their Rpr, and ContainsKey relies on the equality of the Rpr type.
            // When the query returns more than one row for a path, only the first is kept.
            foreach (DataRow dataRow in dataTable.Rows)
            {
                Rpr rprKey = new Rpr(dataRow.Field<string>(CLMNM_RPR));
                if (!lockStatusDictionary.ContainsKey(rprKey))
                {
                    // The LockStatus is built from the locker columns of the row. The second
                    // argument is always false here, and the third is the stored light-lock flag.
                    LockStatus lockStatus = new LockStatus(new LockerInfo(
                        new WorkingCopyId(GuidBase.Parse(dataRow.Field<string>(CLMNM_WORKING_COPY_ID))),
                        new AccountInfo(dataRow.Field<string>(CLMNM_ACCOUNT)),
                        dataRow.Field<string>(CLMNM_COMPUTER_NAME)),
                        false,
                        Convert.ToBoolean(dataRow.Field<long>(CLMNM_IS_LIGHT_LOCK)));

                    lockStatusDictionary.Add(rprKey, lockStatus);
                }
            }
        }

        /// <summary>
        /// ロック状態情報を削除する (制限個で分割して処理)
        /// </summary>
        /// <param name="upi">プロジェクト識別情報</param>
        /// <param name="lockerInfo">ロック情報</param>
        /// <param name="paths">対象リリース側相対パス</param>
        private void DeleteDataTableLockEntryDivide(UniversalProjectId upi, LockerInfo lockerInfo, IEnumerable<Rpr> paths)
        {
            // 指定パスが10件以上の場合は、10件ごとに分割して削除していく
            List<Rpr> tmpPathList = new List<Rpr>();
            // Uses the same batching as GetLockStatus: for 15 paths it issues one delete with 10
            // path parameters and one with 5. Each batch is a separate statement in the same
            // transaction.
            foreach (Rpr path in paths)
            {
                tmpPathList.Add(path);
                if (tmpPathList.Count() >= MaxPaths)
                {
                    this.DeleteDataTableLockEntry(upi, lockerInfo, tmpPathList);
                    tmpPathList.Clear();
                }
            }

            // 分割単位に満たない最後の余り分の指定パスを削除する
            if (tmpPathList.Count() > 0)
            {
                // Handles the remainder batch. It is skipped when the path count was a multiple of
                // ten.
                this.DeleteDataTableLockEntry(upi, lockerInfo, tmpPathList);
                tmpPathList.Clear();
            }
        }


        /// <summary>
        /// ロック状態情報を削除する
        /// </summary>
        /// <param name="upi">プロジェクト識別情報</param>
        /// <param name="lockerInfo">ロック情報</param>
        /// <param name="paths">対象リリース側相対パス</param>        
        private void DeleteDataTableLockEntry(UniversalProjectId upi, LockerInfo lockerInfo, IEnumerable<Rpr> paths)
        {
            // Unlike the read query, the path list here is only the comma-separated parameters,
            // because the delete template already wraps {0} in Rpr IN ( ).
            string targetCommandText = string.Empty;

            try
            {
                using (SQLiteCommand targetCommand = this.sqliteTransaction.Connection.CreateCommand())
                {
                    SQLiteParameter targetParameterServer = new SQLiteParameter(CLMNM_SERVER, DbType.String);
                    SQLiteParameter targetParameterProject = new SQLiteParameter(CLMNM_PROJECT, DbType.String);
                    SQLiteParameter targetParameterWorkingCopyId = new SQLiteParameter(CLMNM_WORKING_COPY_ID, DbType.String);
                    SQLiteParameter targetParameterAccount = new SQLiteParameter(CLMNM_ACCOUNT, DbType.String);

                    targetParameterServer.Value = upi.Server;
                    targetParameterProject.Value = upi.ProjectId.ToString();
                    targetParameterWorkingCopyId.Value = lockerInfo.WorkingCopyId.ToString();
                    targetParameterAccount.Value = lockerInfo.AccountInfo.Account;

                    targetCommand.Parameters.Add(targetParameterServer);
                    targetCommand.Parameters.Add(targetParameterProject);
                    targetCommand.Parameters.Add(targetParameterWorkingCopyId);
                    targetCommand.Parameters.Add(targetParameterAccount);

                    // For paths a, b and c the list becomes @Value_1, @Value_2, @Value_3, giving
                    // Rpr IN (@Value_1, @Value_2, @Value_3).
                    int valueCount = 1;
                    StringBuilder pathCondition = new StringBuilder();
                    foreach (Rpr path in paths)
                    {
                        SQLiteParameter targetParameterValue = new SQLiteParameter("Value_" + valueCount.ToString(), DbType.String);
                        targetParameterValue.Value = path.RelativePath;

                        if (valueCount > 1)
                        {
                            pathCondition.Append(", ");
                        }
                        pathCondition.Append("@" + targetParameterValue.ParameterName);

                        targetCommand.Parameters.Add(targetParameterValue);
                        valueCount = valueCount + 1;
                    }

                    targetCommand.Transaction = this.sqliteTransaction;
                    // Here the text is recorded before it is assigned, so the handler receives the
                    // formatted delete even when assignment or execution fails.
                    targetCommandText = string.Format(CultureInfo.InvariantCulture, COMMAND_DELETE_LOCK_ENTRY, pathCondition.ToString());
                    targetCommand.CommandText = targetCommandText;

                    // Only entries whose LockerId equals the subquery result are deleted. When no
                    // locker row matches, the subquery yields NULL, the comparison is never true,
                    // and nothing is removed.
                    targetCommand.ExecuteNonQuery();
                }
            }
            catch (Exception exp)
            {
                ExceptionHandler.HandlePersistenceException(exp, targetCommandText);
            }
        }

        /// <summary>
        /// サーバーIDを取得する
        /// </summary>
        /// <remarks>
        /// サーバー情報が取得できなかった場合は、挿入を行いサーバーIDを取得する
        /// </remarks>
        /// <param name="upi">プロジェクト識別情報</param>
        /// <returns>サーバーID</returns>
        private long GetServerId(UniversalProjectId upi)
        {
            // Selects first and inserts only on zero rows, then selects again. Both selects and
            // the insert run in the same transaction, so the second select sees the new row.
            using (DataTable dataTable = this.GetDataTableServerInfo(upi))
            {
                if (dataTable.Rows.Count != 0)
                {
                    return dataTable.Rows[0].Field<long>(CLMNM_SERVER_ID);
                }
            }

            this.InsertDataTableServerInfo(upi);

            using (DataTable dataTable = this.GetDataTableServerInfo(upi))
            {
                // After the insert, the first row's ServerId is returned without another emptiness
                // check.
                return dataTable.Rows[0].Field<long>(CLMNM_SERVER_ID);
            }
        }

        /// <summary>
        /// ロッカーIDを取得する
        /// </summary>
        /// <remarks>
        /// ロッカー情報が取得できなかった場合は、挿入を行いロッカーIDを取得する
        /// </remarks>
        /// <param name="serverId">サーバーID</param>
        /// <param name="lockerInfo">ロック情報</param>
        /// <returns>ロッカーID</returns>
        private long GetLockerId(long serverId, LockerInfo lockerInfo)
        {
            // An existing locker is returned unchanged, so UpdateLock keeps the computer name and
            // count already stored on the row.
            using (DataTable dataTable = this.GetDataTableLockerInfo(serverId, lockerInfo))
            {
                if (dataTable.Rows.Count != 0)
                {
                    return dataTable.Rows[0].Field<long>(CLMNM_LOCKER_ID);
                }
            }

            // A missing locker is inserted with a fresh LockCount(), whose default value becomes
            // the stored count, together with the computer name from lockerInfo.
            this.InsertOrUpdateDataTableLockerInfo(
                serverId,
                lockerInfo,
                new LockCount(),
                COMMAND_INSERT_LOCKER_INFO);
            
            // Reads back the LockerId assigned to the new row, using the same lookup as above.
            using (DataTable dataTable = this.GetDataTableLockerInfo(serverId, lockerInfo))
            {
                return dataTable.Rows[0].Field<long>(CLMNM_LOCKER_ID);
            }
        }

        /// <summary>
        /// ロッカーIDを取得する
        /// </summary>
        /// <remarks>
        /// ロッカー情報が取得できなかった場合は、挿入を行いロッカーIDを取得する
        /// </remarks>
        /// <param name="serverId">サーバーID</param>
        /// <param name="lockerInfo">ロック情報</param>
        /// <param name="lockCount">ロック回数</param>
        /// <returns>ロッカーID</returns>
        private long GetLockerId(long serverId, LockerInfo lockerInfo, LockCount lockCount)
        {
            // Unlike the two-argument overload, this one always writes: UPDATE when the locker
            // exists, INSERT otherwise. Either way the count and computer name from the caller
            // replace the stored ones.
            string command = COMMAND_INSERT_LOCKER_INFO;

            using (DataTable dataTable = this.GetDataTableLockerInfo(serverId, lockerInfo))
            {
                if (dataTable.Rows.Count > 0)
                {
                    // ロッカーが存在した場合、更新クエリを指定する
                    command = COMMAND_UPDATE_LOCKER_INFO;
                }
            }

            // ロッカーを挿入・更新する
            this.InsertOrUpdateDataTableLockerInfo(serverId, lockerInfo, lockCount, command);

            // The LockerId is read back after the write, so the insert and update cases end the
            // same way.
            using (DataTable dataTable = this.GetDataTableLockerInfo(serverId, lockerInfo))
            {
                return dataTable.Rows[0].Field<long>(CLMNM_LOCKER_ID);
            }
        }

        /// <summary>
        /// ロッカー情報系共通のSQLiteコマンドを設定する
        /// </summary>
        /// <param name="upi">プロジェクト識別情報</param>
        /// <param name="lockerInfo">ロック情報</param>
        /// <param name="commandText">クエリ</param>
        /// <returns>ロッカー情報系共通のSQLiteコマンド</returns>
        private SQLiteCommand SetCommonCommandLockerInfo(UniversalProjectId upi, LockerInfo lockerInfo, string commandText)
        {
            // Returns a command the caller must dispose. It carries only the server, project,
            // working copy and account parameters, so the text passed in may reference only those
            // four.
            SQLiteCommand sqliteCommandLockerInfo = this.sqliteTransaction.Connection.CreateCommand();

            sqliteCommandLockerInfo.Transaction = this.sqliteTransaction;

            sqliteCommandLockerInfo.Parameters.Add(CLMNM_SERVER, DbType.String);
            sqliteCommandLockerInfo.Parameters.Add(CLMNM_PROJECT, DbType.String);
            sqliteCommandLockerInfo.Parameters.Add(CLMNM_WORKING_COPY_ID, DbType.String);
            sqliteCommandLockerInfo.Parameters.Add(CLMNM_ACCOUNT, DbType.String);
            sqliteCommandLockerInfo.CommandText = commandText;

            sqliteCommandLockerInfo.Parameters[CLMNM_SERVER].Value = upi.Server;
            sqliteCommandLockerInfo.Parameters[CLMNM_PROJECT].Value = upi.ProjectId.ToString();
            sqliteCommandLockerInfo.Parameters[CLMNM_WORKING_COPY_ID].Value = lockerInfo.WorkingCopyId.ToString();
            sqliteCommandLockerInfo.Parameters[CLMNM_ACCOUNT].Value = lockerInfo.AccountInfo.Account;
            
            return sqliteCommandLockerInfo;
        }

        /// <summary>
        /// サーバー情報系共通のSQLiteコマンドを設定する
        /// </summary>
        /// <param name="upi">プロジェクト識別情報</param>
        /// <param name="commandText">コマンド文字列</param>
        /// <returns>サーバー情報系共通のSQLiteコマンド</returns>
        private SQLiteCommand SetCommonCommandServerInfo(UniversalProjectId upi, string commandText)
        {
            // Follows the same pattern with the two server-key parameters. It is used for both the
            // ServerId select and the ServerInfo insert, and the caller disposes it.
            SQLiteCommand sqliteCommandServerInfo = this.sqliteTransaction.Connection.CreateCommand();

            sqliteCommandServerInfo.Transaction = this.sqliteTransaction;

            sqliteCommandServerInfo.Parameters.Add(CLMNM_SERVER, DbType.String);
            sqliteCommandServerInfo.Parameters.Add(CLMNM_PROJECT, DbType.String);
            sqliteCommandServerInfo.CommandText = commandText;

            sqliteCommandServerInfo.Parameters[CLMNM_SERVER].Value = upi.Server;
            sqliteCommandServerInfo.Parameters[CLMNM_PROJECT].Value = upi.ProjectId.ToString();

            return sqliteCommandServerInfo;
        }

        /// <summary>
        /// ロックエントリの挿入・更新系のSQLiteコマンドの設定をし、戻す
        /// </summary>
        /// <returns>ロックエントリの挿入・更新系のSQLiteコマンド(設定済み)</returns>
        private SQLiteCommand CheckInsertOrReplaceCommandLockEntry()
        {
            // 更新コマンドを設定する
            SQLiteCommand sqliteCommandInsertOrReplaceLockEntry = this.sqliteTransaction.Connection.CreateCommand();

            // The command is returned with all five parameters declared but no values. Both insert
            // loops assign every value before executing.
            sqliteCommandInsertOrReplaceLockEntry.Transaction = this.sqliteTransaction;
            sqliteCommandInsertOrReplaceLockEntry.CommandText = COMMAND_INSERT_OR_REPLACE_LOCK_ENTRY;

            sqliteCommandInsertOrReplaceLockEntry.Parameters.Add(CLMNM_RPR, DbType.String);
            sqliteCommandInsertOrReplaceLockEntry.Parameters.Add(CLMNM_SERVER_ID, DbType.Int64);
            sqliteCommandInsertOrReplaceLockEntry.Parameters.Add(CLMNM_LOCKER_ID, DbType.Int64);
            // Declared Int64 to match the 1 or 0 integers that the callers assign.
            sqliteCommandInsertOrReplaceLockEntry.Parameters.Add(CLMNM_IS_LIGHT_LOCK, DbType.Int64);
            sqliteCommandInsertOrReplaceLockEntry.Parameters.Add(CLMNM_LOCKED_DATE_TIME, DbType.String);

            return sqliteCommandInsertOrReplaceLockEntry;
        }
        #endregion
        #endregion
    }
}
