/*
 * Holds rows per file under Rpr keys, alongside a per-file EngineeredFileInfo that tracks state
 * and ChangeSetId, and keeps the two dictionaries in step. A file added through AddRow,
 * SetModifiedFileInfo or ChangeRowUrp gets an entry in both. Rows whose Urp is null go under a
 * shared TEMP entry that AddRow holds at Unchanged. Data from a stocker passes through
 * MergeFileInfo, which picks the files to take, and then Merge, which diffs rows by key; a partial
 * container instead replaces its files' rows outright. Each update returns an event argument
 * listing added, deleted and modified rows, and RowCreator must be set before the stocker methods
 * run, since both convert rows through it.
 */
using System.Security.Cryptography;
using System.Text;
using Welbetor.IA.daltaRix.ChronusENG.Converter;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common.Serializer;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Runtime.CompilerServices;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
   /// <summary>
   /// <see cref="IContainer"/>の実装クラスです。
   /// </summary>
   public class Container : IContainer
   {
      /// <summary>
      /// 一時的なデータ格納用ファイルの相対パス。
      /// </summary>
      private const string TEMP_URP_PATH = "TEMP";

      /// <summary>
      /// ロガー。
      /// </summary>
      private readonly ILogger logger;

      /// <summary>
      /// コンテナが保有する<see cref="IRow"/>のリスト。
      /// </summary>
      private Dictionary<Rpr, IList<IRow>> rowDic;

      /// <summary>
      /// コンテナが保有する一時ファイル。
      /// </summary>
      private readonly Urp TEMP_URP;

      /// <summary>
      /// キーの比較に用いるクラスです。
      /// </summary>
      private static KeyEqualityComparer<IRow, object> keyEqualityComparer = new KeyEqualityComparer<IRow, object>(r => r.GetRowKey());

      /// <summary>
      /// 一時ファイル名のオブジェクト。
      /// </summary>
      private static readonly Rpr TEMP_RPR = new Rpr(TEMP_URP_PATH);

      /// <summary>
      /// Backs ColumnInfoDic, which reads mappingColumn2ColumnInfoForCollection from this holder on
      /// every access, so it reflects whatever the holder currently exposes.
      /// </summary>
      private readonly IDataSetConfigurationHolder dataSetConfigurationHolder_;
      /// <summary>
      /// ロウの行を抽出するコンバータを格納・取得します。
      /// </summary>
      internal IRowCreator RowCreator { get; set; }

      /// <summary>
      /// コンテナの種別を取得します。
      /// </summary>
      public EngineeredServiceType ContainerType { get; private set; }

      /// <summary>
      /// 保有するファイルの情報のディクショナリを取得します。
      /// </summary>
      public Dictionary<Rpr, EngineeredFileInfo> FileInfoDic { get; private set; }

      /// <summary>
      /// 保有するカラムの情報を含んだディクショナリを取得します。
      /// </summary>
      public Dictionary<string, ColumnInfo> ColumnInfoDic => dataSetConfigurationHolder_.mappingColumn2ColumnInfoForCollection;

      /// <summary>
      /// Rebuilds Urp objects from relative paths for the methods that return file lists, and
      /// creates TEMP_URP in the constructor.
      /// </summary>
      public IUrpHelper UrpHelper { get; private set; }

      /// <summary>
      /// <see cref="Container"/>クラスの新しいインスタンスを初期化します。
      /// </summary>
      /// <param name="containerType">コンテナの種別。</param>
      /// <param name="columnInfoDic">コンテナが保有するカラムの情報。</param>
      [Obsolete("USE other constructors instead", true)]
      public Container(EngineeredServiceType containerType, Dictionary<string, ColumnInfo> columnInfoDic, IUrpHelper urpHelper)
      {
         // Obsolete with the error flag set, so direct calls do not compile, and reaching it any
         // other way throws.
         throw new NotSupportedException();
      }

      /// <summary>
      /// <see cref="Container"/>クラスの新しいインスタンスを初期化します。
      /// </summary>
      /// <param name="containerType">コンテナの種別。</param>
      /// <param name="dataSetConfigurationHolder">コンテナが保有するカラムの情報。</param>
      public Container(EngineeredServiceType containerType, IDataSetConfigurationHolder dataSetConfigurationHolder, IUrpHelper urpHelper)
      {
         this.logger = LoggerManager.Instance.GetLoggerByObject(this);
         this.ContainerType = containerType;
         this.FileInfoDic = new Dictionary<Rpr, EngineeredFileInfo>();
         this.dataSetConfigurationHolder_ = dataSetConfigurationHolder;
         this.rowDic = new Dictionary<Rpr, IList<IRow>>();
         this.UrpHelper = urpHelper;
         // TEMP_URP is made from the same TEMP path as the static TEMP_RPR key; GetAllFileList
         // uses it to remove that entry from its result.
         this.TEMP_URP = UrpHelper.CreateUrp(TEMP_URP_PATH);
      }

      /// <summary>
      /// 格納されているEngineered dataを更新します。
      /// </summary>
      /// <param name="stocker">更新用のデータストッカー。</param>
      /// <returns>更新により行単位で変更された内容。</returns>
      public EngineeredContainerUpdatedEventArg SetEngineeredDataStocker(IEngineeredDataStocker stocker)
      {
         var methodName = System.Reflection.MethodInfo.GetCurrentMethod().Name;
         logger.Debug("{0} IN", methodName);

         if (stocker == null)
         {
            throw new ArgumentNullException("stocker");
         }

         EngineeredContainerUpdatedEventArg result = new EngineeredContainerUpdatedEventArg();

         // force is true for Urp and Local sources. It makes MergeFileInfo take every changed file
         // present on both sides, whatever the ChangeSetIds, and drop local files the stocker
         // lacks. Only the files it returns have their rows merged below.
         IEnumerable<Rpr> allFiles = MergeFileInfo(stocker.GetChangedFileList(), stocker.FileInfoDic, stocker.Source == StockerSource.Urp || stocker.Source == StockerSource.Local, result); // stockerのFileInfoにstockerのsourceがurpであるファイルがあればそれも取得・統合

         // Only selected files that the stocker has rows for are passed on; a selected file with
         // no stocker rows keeps its current rows untouched.
         var rowDic = new Dictionary<Rpr, IList<IRowSurrogated>>();
         foreach (var rpr in allFiles)
         {
            IList<IRowSurrogated> rows;
            if (stocker.RowDic.TryGetValue(rpr, out rows))
            {
               rowDic.Add(rpr, rows);
            }
         }

         // RowCreator.Convert turns the surrogated rows into IRow lists, and Merge diffs them
         // against rowDic by row key, filling result.
         Merge(RowCreator.Convert(rowDic), result);
         logger.Debug("{0} OUT", methodName);
         return result;
      }

      /// <summary>
      /// 格納されているEngineeredData全体に対応するトークンを取得します。
      /// </summary>
      /// <returns>トークン全体。</returns>
      public IEngineeredFileToken GetToken()
      {
         // GetAllFileList leaves the TEMP entry out, so the full token never covers rows that have
         // no file.
         return GetToken(GetAllFileList());
      }

      /// <summary>
      /// 引数に指定したファイルをコンテナから抽出して、トークンを取得します。
      /// </summary>
      /// <param name="fileList">トークンを取得するファイルのリスト。</param>
      /// <returns>トークン。</returns>
      public IEngineeredFileToken GetToken(IList<Urp> fileList)
      {
         var fileTokenList = new List<IFileToken>();

         // Requested files the container does not hold are skipped silently, so the token can have
         // fewer entries than fileList.
         foreach (var file in Rpr.Convert(fileList))
         {
            EngineeredFileInfo fileInfo;
            if (FileInfoDic.TryGetValue(file, out fileInfo) == true)
            {
               fileTokenList.Add(fileInfo.ToFileToken());
            }
         }

         return new EngineeredFileToken(fileTokenList);
      }

      /// <summary>
      /// データストッカーを取得します。
      /// </summary>
      /// <returns>格納されている全てのオブジェクトが含まれたデータストッカー。</returns>
      public IEngineeredDataStocker GetEngineeredDataStocker()
      {
         // Unlike GetAllFileList, this builds the list straight from the FileInfoDic keys, so a
         // TEMP entry, if present, is included.
         return GetEngineeredDataStocker(FileInfoDic.Keys.Select(p => UrpHelper.CreateUrp(p.RelativePath)).ToList());
      }

      /// <summary>
      /// 引数で指定したファイルのオブジェクトだけが含まれたデータストッカーを取得します。
      /// </summary>
      /// <param name="fileList">抽出するファイルリスト。</param>
      /// <returns>引数に含まれるファイルのオブジェクトが格納されたデータストッカー。</returns>
      public IEngineeredDataStocker GetEngineeredDataStocker(IList<Urp> fileList)
      {
         IList<Rpr> files = fileList.Select(file => new Rpr(file)).ToList();
         var fileSet = new HashSet<Rpr>(files);

         // Requested files absent from the container contribute no entries here, yet the full
         // requested list is still handed to the stocker below.
         var stockerFileInfoDic = FileInfoDic.Where(p => fileSet.Contains(p.Key)).ToDictionary(p => p.Key, p => p.Value);
         // Rows go back through RowCreator into stocker form; tagging the stocker Local means that
         // SetEngineeredDataStocker, given it, merges with force.
         var findRowDic = RowCreator.Convert(rowDic.Where(p => fileSet.Contains(p.Key)).ToDictionary(p => p.Key, p => p.Value));

         return new EngineeredDataStocker(stockerFileInfoDic, findRowDic, files, StockerSource.Local);
      }

      /// <summary>
      /// 修正を行われたファイルのリストを取得します。
      /// </summary>
      /// <returns>Modified、Newの状態にあるファイルのリスト。</returns>
      public IList<Urp> GetModifiedFileList()
      {
         // Any state other than Unchanged qualifies; each Urp is rebuilt from its relative path
         // through UrpHelper.
         return
            FileInfoDic.Where(p => p.Value.State != Common.EngineeredFileState.Unchanged)
               .Select(p => UrpHelper.CreateUrp(p.Key.RelativePath))
               .ToList();
      }

      /// <summary>
      /// 格納されているファイルのリストを取得します。
      /// </summary>
      /// <remarks>一時ファイルは含まれません。</remarks>
      /// <returns>格納されている全てのファイルのリスト。</returns>
      public IList<Urp> GetAllFileList()
      {
         var all = FileInfoDic.Keys.Select(p => UrpHelper.CreateUrp(p.RelativePath)).ToList();
         all.Remove(TEMP_URP);

         return all;
      }

      /// <summary>
      /// 指定したファイルがコンテナに登録されているか確認します。
      /// </summary>
      /// <param name="file">対象のファイル。</param>
      /// <returns><paramref name="file"/>がコンテナに登録されていればtrue、
      /// 登録されていなければfalse。</returns>
      public bool HasUrp(Urp file)
      {
         if (file == null)
         {
            throw new ArgumentNullException("file");
         }

         // Membership is judged by FileInfoDic alone, using the Rpr built from the Urp as key.
         return FileInfoDic.ContainsKey(new Rpr(file));
      }

      /// <summary>
      /// 指定したファイルを変更済みとしてマークをします。
      /// </summary>
      /// <param name="file">対象のファイル。</param>
      public void SetModifiedFileInfo(Urp file)
      {
         if (file == null)
         {
            throw new ArgumentNullException("file");
         }

         var rpr = new Rpr(file);

         EngineeredFileInfo info;
         // An existing file is marked Modified; a new file keeps the state that EngineeredFileInfo
         // gives it. An empty row list is created for it here.
         if (FileInfoDic.TryGetValue(rpr, out info) == true)
         {
            info.State = Common.EngineeredFileState.Modified;
         }
         else // コンテナにファイルが含まれていなければ新規追加
         {
            info = new EngineeredFileInfo(rpr);
            FileInfoDic.Add(rpr, info);
            // The empty row list keeps rowDic in step with FileInfoDic, so AddRow and DeleteRow
            // can index rowDic for this file.
            rowDic.Add(rpr, new List<IRow>());
         }
      }

      /// <summary>
      /// 指定したファイルのマークを未変更とします。
      /// </summary>
      /// <param name="fileList">対象のファイルリスト。</param>
      public void ClearModifiedFileList(IList<Urp> fileList)
      {
         if (fileList == null)
         {
            throw new ArgumentNullException("fileList");
         }
         // Files the container does not hold are ignored rather than reported.
         foreach (var file in Rpr.Convert(fileList))
         {
            EngineeredFileInfo dummy;
            if (FileInfoDic.TryGetValue(file, out dummy) == true)
            {
               FileInfoDic[file].State = Common.EngineeredFileState.Unchanged;
            }
         }
      }

      /// <summary>
      /// 修正マークを全て取り除きます。
      /// </summary>
      public void ClearModifiedFileList()
      {
         // Resets every entry, TEMP included; only the values' State changes, so iterating the
         // keys stays valid.
         foreach (var file in FileInfoDic.Keys)
         {
            FileInfoDic[file].State = Common.EngineeredFileState.Unchanged;
         }
      }

      /// <summary>
      /// 行情報を追加します。
      /// </summary>
      /// <param name="row">対象の行情報。</param>
      public void AddRow(IRow row)
      {
         if (row == null)
         {
            throw new ArgumentNullException("row");
         }

         // Rows with a Urp go to their own file and mark it Modified; rows without one go to the
         // shared TEMP entry.
         if (IsAssingedToFile(row) == true)
         {
            var rpr = new Rpr(row.Urp);

            EngineeredFileInfo info;
            if (FileInfoDic.TryGetValue(rpr, out info) == true)
            {
               info.State = Common.EngineeredFileState.Modified;
            }
            else // コンテナにファイルが含まれていなければ新規追加
            {
               // A new entry starts with whatever state EngineeredFileInfo assigns and an empty
               // row list, so the Add below succeeds.
               AddNewFileToStockedDictionary(rpr);
            }

            // There is no duplicate check, so adding the same row twice stores it twice.
            rowDic[rpr].Add(row);
         }
         else
         {
            // Does nothing when TEMP already exists. State is then forced back to Unchanged on
            // every call, so filing rows without a Urp never puts TEMP in GetModifiedFileList.
            AddNewFileToStockedDictionary(TEMP_RPR);
            FileInfoDic[TEMP_RPR].State = Common.EngineeredFileState.Unchanged;

            rowDic[TEMP_RPR].Add(row);
         }
      }

      /// <summary>
      /// 行情報を削除対象とします。
      /// </summary>
      /// <param name="row">対象の行情報。</param>
      public void DeleteRow(IRow row)
      {
         if (row == null)
         {
            throw new ArgumentNullException("row");
         }

         if (IsAssingedToFile(row) == true)
         {
            var rpr = new Rpr(row.Urp);

            EngineeredFileInfo info;
            // Both lookups throw before the state or the row list is touched, so a rejected delete
            // leaves the container unchanged.
            if (FileInfoDic.TryGetValue(rpr, out info) == false)
            {
               throw new KeyNotFoundException(ErrorCodeDetailServerServiceEngineeredService.EngineeredCoreContainerKeyNotFound, "File (IRow.Urp property) not found: " + rpr.RelativePath);
            }

            IList<IRow> rowList;
            if (rowDic.TryGetValue(rpr, out rowList) == false)
            {
               throw new KeyNotFoundException(ErrorCodeDetailServerServiceEngineeredService.EngineeredCoreContainerKeyNotFound, "File (IRow.Urp property) not found: " + rpr.RelativePath);
            }

            info.State = Common.EngineeredFileState.Modified;
            rowList.Remove(row);
         }
         else
         {
            // Indexes rowDic[TEMP_RPR] directly, so it relies on AddRow having created the TEMP
            // entry first.
            rowDic[TEMP_RPR].Remove(row);
         }
      }

      /// <summary>
      /// 行情報のあるUrpを変更します。
      /// </summary>
      /// <param name="changingRow">変更する行情報。</param>
      /// <param name="changingUrp">変更前のUrp。</param>
      /// <param name="changedUrp">変更後のUrp。</param>
      public void ChangeRowUrp(IRow changingRow, Urp changingUrp, Urp changedUrp)
      {
         var methodName = System.Reflection.MethodInfo.GetCurrentMethod().Name;
         logger.Debug("{0} IN", methodName);
         // The test is on reference identity: two distinct Urp objects for the same path still go
         // through the move, and the row is added to the new file before it is removed from the
         // old one.
         if (ReferenceEquals(changingUrp, changedUrp) == false)
         {
            var rpr = new Rpr(changedUrp);

            // The destination file is created with an empty row list if the container does not
            // hold it yet.
            if (FileInfoDic.ContainsKey(rpr) == false)
            {
               AddNewFileToStockedDictionary(rpr);
            }

            rowDic[rpr].Add(changingRow);

            // A null old Urp means the row was held under TEMP.
            if (changingUrp == null)
            {
               rowDic[TEMP_RPR].Remove(changingRow);
            }
            else
            {
               var changingRpr = new Rpr(changingUrp);
               // Indexes the old file's list directly, so that file must still be in rowDic.
               rowDic[changingRpr].Remove(changingRow);
            }
         }
         logger.Debug("{0} OUT", methodName);
      }

      /// <summary>
      /// Committed 時にコンテナを更新する処理
      /// </summary>
      public void OnCommitCompleted(ChangeSetId changeSetId, IList<IFileChange> committedFileList)
      {
         // Null arguments make the call a no-op rather than an error.
         if (changeSetId == null)
         {
            return;
         }

         if (committedFileList == null)
         {
            return;
         }

         // Only files whose Action is neither None nor Delete get the new ChangeSetId;
         // UpdateChangeSetId skips files the container does not hold.
         UpdateChangeSetId(changeSetId, ExtractAddedAndModifiedFiles(committedFileList));
      }

      /// <summary>
      /// 部分コンテナを取得します。
      /// </summary>
      /// <param name="urpList">対象のUrpリスト。</param>
      /// <returns>対象の部分コンテナ。</returns>
      public IPartialContainer GetPartialContainer(IList<Urp> urpList)
      {
         var methodName = System.Reflection.MethodInfo.GetCurrentMethod().Name;
         logger.Debug("{0} IN", methodName);
         if (urpList == null)
         {
            throw new ArgumentNullException("urpList");
         }

         var partFileInfoDic = new Dictionary<Rpr, EngineeredFileInfo>();
         var partRowDic = new Dictionary<Rpr, IList<IRow>>();

         // Each dictionary is filled independently, so a file that has an info but no row list, or
         // the reverse, appears in only one of them.
         foreach (var file in Rpr.Convert(urpList))
         {
            EngineeredFileInfo fileInfo;
            if (FileInfoDic.TryGetValue(file, out fileInfo) == true)
            {
               partFileInfoDic.Add(file, fileInfo);
            }

            IList<IRow> rows;
            if (rowDic.TryGetValue(file, out rows) == true)
            {
               partRowDic.Add(file, rows);
            }
         }
         logger.Debug("{0} OUT", methodName);
         // Columns go in as a new Dictionary built from ColumnInfoDic, and the version is a fresh
         // ContainerVersion.
         return new PartialContainer(ContainerType, new ContainerVersion(), partRowDic, partFileInfoDic, new Dictionary<string, ColumnInfo>(this.ColumnInfoDic));
      }

      /// <summary>
      /// 部分コンテナを設定します。
      /// </summary>
      /// <param name="pContainer">対象の部分コンテナ。</param>
      /// <returns>コンテナを更新により行単位で変更された内容。</returns>
      public EngineeredContainerUpdatedEventArg SetPartialContainer(IPartialContainer pContainer)
      {
         var methodName = System.Reflection.MethodInfo.GetCurrentMethod().Name;
         logger.Debug("{0} IN", methodName);
         if (pContainer == null)
         {
            throw new ArgumentNullException("pContainer");
         }

         if (pContainer.ContainerType != this.ContainerType)
         {
            throw new InvalidDataException(ErrorCodeDetailServerServiceEngineeredService.EngineeredContainerInvalidData, "The type of the partial container is invalid.");
         }

         // CompareTo returns 0 (INCOMPATIBLE) only when the partial container's major version is
         // higher than this one's; that is the only case that throws.
         if (new ContainerVersion().CompareTo(pContainer.Version) == 0)
         {
            throw new InvalidDataException(ErrorCodeDetailServerServiceEngineeredService.EngineeredCoreContainerVersionMismatch, "The version of the partial container is incompatible.");
         }

         // Every column of the partial container must exist here; local columns it lacks are
         // allowed.
         if (pContainer.ColumnInfoDic.Keys.All(columnName => ColumnInfoDic.ContainsKey(columnName)) == false)
         {
            throw new InvalidDataException(ErrorCodeDetailServerServiceEngineeredService.EngineeredContainerInvalidData, "The column information of the partial container is invalid.");
         }

         EngineeredContainerUpdatedEventArg result = new EngineeredContainerUpdatedEventArg();

         // File infos are overwritten or added by key; local files the partial container lacks
         // keep theirs.
         foreach (var pair in pContainer.FileInfoDic)
         {
            FileInfoDic[pair.Key] = pair.Value;
         }

         // Rows are replaced per file, not diffed. With rows A and B held locally and A and C
         // incoming, A and B are reported deleted and A and C added, even though A is the same in
         // both.
         foreach (var pair in pContainer.RowDic)
         {
            IList<IRow> rows;
            if (rowDic.TryGetValue(pair.Key, out rows) == true)
            {
               foreach (var row in rows)
               {
                  result.DeletedRowList.Add(row);
               }
            }

            foreach (var row in pair.Value)
            {
               result.AddedRowList.Add(row);
            }

            // ToList stores a new list, so later changes to the partial container's list do not
            // reach rowDic.
            rowDic[pair.Key] = pair.Value.ToList();
         }
         logger.Debug("{0} OUT", methodName);
         return result;
      }

      /// <summary>
      /// RowDicを取得します。
      /// </summary>
      /// <returns>RowDic。</returns>
      public Dictionary<Rpr, IList<IRow>> GetRowDic()
      {
         // Returns the live dictionary rather than a copy, so a caller that changes it changes the
         // container.
         return rowDic;
      }

      /// <summary>
      /// コンテナを更新します。
      /// </summary>
      /// <param name="source">更新に使用するディクショナリ。</param>
      /// <param name="result">操作が適用されたそれぞれの行コレクション。</param>
      private void Merge(Dictionary<Rpr, IList<IRow>> source, EngineeredContainerUpdatedEventArg result)
      {
         var methodName = System.Reflection.MethodInfo.GetCurrentMethod().Name;
         logger.Debug("{0} IN", methodName);

         foreach (var pair in source)
         {
            var sourceRpr = pair.Key;
            var sourceRows = pair.Value;
            IList<IRow> containerRows;

            // targetに無ければ追加してリストにも入れて終了
            if (rowDic.TryGetValue(sourceRpr, out containerRows) == false)
            {
               // The source list object itself becomes the stored list for a file the container
               // did not hold.
               this.rowDic.Add(sourceRpr, sourceRows);
               foreach (var row in sourceRows)
               {
                  result.AddedRowList.Add(row);
               }
               // 次のファイルへ処理を移っていい
               continue;
            }

            // targetにある場合

            // 先にtargetからsourceに無いRowを削除
            foreach (var row in this.rowDic[sourceRpr].Except(sourceRows, keyEqualityComparer).ToList())
            {
               // Except with the key comparer finds held rows whose key is absent from the source;
               // ToList materialises them first so the list is not changed while it is enumerated.
               this.rowDic[sourceRpr].Remove(row);
               result.DeletedRowList.Add(row);
            }

            foreach (var sourceRow in sourceRows)
            {
               // Example: held keys 1 and 2, incoming keys 2 and 3. Row 1 was deleted above, 3 is
               // added here, and 2 is merged and reported modified only if MergeRows changed
               // something. Each lookup is a linear scan of the file's rows.
               var targetRow = this.rowDic[sourceRpr].FirstOrDefault(r => IsKeyEquals(sourceRow, r));

               // Keyで一致するRowがtargetにない場合Targetへ追加し次のRowへ
               if (targetRow == null)
               {
                  this.rowDic[sourceRpr].Add(sourceRow);
                  result.AddedRowList.Add(sourceRow);
                  continue;
               }

               // Keyで一致するRowがtargetにある場合Cellをマージ
               // 変更点があるなら修正済みコレクションへ追加
               if (MergeRows(sourceRow, targetRow))
               {
                  // The held row object is kept and updated in place, so references to it
                  // elsewhere see the merged values.
                  result.ModifiedRowList.Add(targetRow);
               }
            }
         }
         logger.Debug("{0} OUT", methodName);
      }

      /// <summary>
      /// 2つのRowをマージします。キーは一緒に変更されるという前提
      /// </summary>
      /// <param name="source">コピー元になるレコード</param>
      /// <param name="target">コピー先になるレコード</param>
      /// <returns>変更が1つ以上あったらTrue</returns>
      private bool MergeRows(IRow source, IRow target)
      {
         var sourceInt = source as IRowInternal;
         var targetInt = target as IRowInternal;

         if (sourceInt == null) throw new ArgumentException("Source row must be IRowInternal.", nameof(source));
         if (targetInt == null) throw new ArgumentException("Target row must be IRowInternal.", nameof(target));

         bool result = false;

         // A held cell with no incoming counterpart is not removed but has its Value set to null,
         // and counts as a change only if it was non-null.
         foreach (var rowInt in targetInt.CellDic)
         {
            ICell cell;
            if (sourceInt.CellDic.TryGetValue(rowInt.Key, out cell) == false)
            {
               if (rowInt.Value.Value != null)
               {
                  rowInt.Value.Value = null;
                  result = true;
               }

               continue;
            }

            // Cells that differ by Equals are overwritten in place through ICellInternal.CopyFrom,
            // so the held cell object stays the same.
            if (rowInt.Value.Equals(cell) == false)
            {
               var targetCellInternal = rowInt.Value as ICellInternal;
               if (targetCellInternal == null)
               {
                  throw new InvalidDataException(ErrorCodeDetailServerServiceEngineeredService.EngineeredContainerInvalidData, "Target cell is not ICellInternal. Column name: " + rowInt.Key);
               }

               targetCellInternal.CopyFrom(cell);
               result = true;
            }
         }

         // Cells only the source has are added to the held row as the source's own cell objects.
         foreach (var cell in sourceInt.CellDic)
         {
            if (targetInt.CellDic.ContainsKey(cell.Key) == false)
            {
               targetInt.CellDic.Add(cell.Key, cell.Value);
               result = true;
            }
         }

         // Row-level data is copied last and does not affect the returned flag, which reflects
         // cell changes only.
         targetInt.CopyFrom(sourceInt);
         return result;
      }

      /// <summary>
      /// <see cref="FileInfoDic"/>に新規ファイルを追加します。
      /// </summary>
      /// <param name="newPath">追加するファイルのパス</param>
      private void AddNewFileToStockedDictionary(Rpr newPath)
      {
         // Idempotent: an existing entry is left as it is, so callers may call it without checking
         // first.
         if (FileInfoDic.ContainsKey(newPath) == false)
         {
            logger.Debug("Added a file into FileInfoDic and rowDic: " + newPath.RelativePath);
            FileInfoDic.Add(newPath, new EngineeredFileInfo(newPath));
            rowDic.Add(newPath, new List<IRow>());
         }
      }

      /// <summary>
      /// 引数に指定した行情報が対象のファイルに属しているかどうか判定します。
      /// </summary>
      /// <param name="row">判定に使用する行情報。</param>
      /// <returns><paramref name="row"/>の対象のファイルが設定されていれば
      /// true、設定されていなければfalse。</returns>
      private static bool IsAssingedToFile(IRow row)
      {
         if (row.Urp == null)
         {
            return false;
         }

         return true;
      }

      /// <summary>
      /// 変更されたファイルのリストから追加及び修正がなされたファイルのリストを抽出します。
      /// </summary>
      /// <param name="fileList">抽出対象のファイルリスト。</param>
      /// <returns>追加及び修正がなされたファイルのリスト。</returns>
      private static IList<IFileChange> ExtractAddedAndModifiedFiles(IList<IFileChange> fileList)
      {
         // Everything except None and Delete passes, so added, modified and any other actions all
         // count.
         return fileList.Where(file => file.Action != ChangeActionType.None && file.Action != ChangeActionType.Delete).ToList();
      }

      /// <summary>
      /// コンテナが保有するファイルのChangeSetIdを更新します。
      /// </summary>
      /// <param name="changeSetId">更新するChangeSetId。</param>
      /// <param name="updateFileList">対象のファイルのリスト。</param>
      private void UpdateChangeSetId(ChangeSetId changeSetId, IList<IFileChange> updateFileList)
      {
         foreach (var file in updateFileList)
         {
            EngineeredFileInfo fileInfo;
            if (FileInfoDic.TryGetValue(file.Path, out fileInfo))
            {
               fileInfo.ChangeSetId = changeSetId;
            }
         }
      }

      private IRow FindContainerRow(Rpr searchFile, object searchkey)
      {
         foreach (var row in rowDic[searchFile])
         {
            if (row.GetRowKey().GetHashCode() == searchkey.GetHashCode() || row.Equals(searchkey))
            {
               return row;
            }
         }
         return null;
      }

      /// <summary>
      /// For each changed file: if the stocker lacks it, local data is dropped when forced or when
      /// the local ChangeSetId is nonzero. If only the stocker has it, its info is taken and the
      /// file selected. If both have it, the file is selected when forced, when the stocker's id is
      /// 0, or when the local id is nonzero. Example, not forced: local 5 and stocker 7 is
      /// selected; local 0 and stocker 7 is not selected, but the local id still becomes 7.
      /// </summary>
      private IEnumerable<Rpr> MergeFileInfo(IEnumerable<Rpr> sourceFiles, IDictionary<Rpr, EngineeredFileInfo> sourceFileDic, bool force, EngineeredContainerUpdatedEventArg result)
      {
         var methodName = System.Reflection.MethodInfo.GetCurrentMethod().Name;
         logger.Debug("{0} IN", methodName);
         List<Rpr> allFileRprs = new List<Rpr>();

         foreach (var rpr in sourceFiles)
         {
            EngineeredFileInfo sourceFileInfo;
            sourceFileDic.TryGetValue(rpr, out sourceFileInfo);

            EngineeredFileInfo targetFileInfo;
            FileInfoDic.TryGetValue(rpr, out targetFileInfo);

            // sourceに無くてtargetにあるTGやGenの場合はRowを削除してデータを削除
            if (sourceFileInfo == null)
            {
               if (targetFileInfo != null && (force || targetFileInfo.ChangeSetId.ToLong() != 0))
               {
                  foreach (var row in this.rowDic[rpr])
                  {
                     result.DeletedRowList.Add(row);
                  }

                  // A file removed here is left out of the returned list, so Merge never sees it.
                  this.rowDic.Remove(rpr);
                  FileInfoDic.Remove(rpr);
               }
               continue;
            }

            // sourceにあるけどtargetに無い場合はsourceから取得した値で埋める
            if (targetFileInfo == null)
            {
               allFileRprs.Add(sourceFileInfo.Path);
               FileInfoDic.Add(sourceFileInfo.Path, sourceFileInfo);
               continue;
            }

            // ChangeSetIdが等しくない場合はチェックイン済みと判定してロウを入れる
            // もしくは強制実行の場合はロウを入れる
            // ChangeSetIdの値は常に更新する
            if (force || sourceFileInfo.ChangeSetId.ToLong() == 0 || targetFileInfo.ChangeSetId.ToLong() != 0)
            {
               allFileRprs.Add(targetFileInfo.Path);
            }
            targetFileInfo.ChangeSetId = sourceFileInfo.ChangeSetId;
         }
         logger.Debug("{0} OUT", methodName);
         return allFileRprs;
      }

#region Keyの比較

      /// <summary>
      /// Compares hash codes first as a cheap filter, then full key equality through the shared
      /// comparer; Merge uses it to pair incoming rows with held ones.
      /// </summary>
      private static bool IsKeyEquals(IRow x, IRow y)
      {
         return keyEqualityComparer.GetHashCode(x) == keyEqualityComparer.GetHashCode(y) && keyEqualityComparer.Equals(x, y);
      }

#endregion
   }
}
