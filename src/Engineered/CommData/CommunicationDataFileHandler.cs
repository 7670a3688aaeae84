/*
 * Loads and saves communication data kept in SQLite-format .db files through ISQLiteReaderWriter,
 * shaped by the CIO DataSet configuration holder. Every read loads the file and runs CheckSchema,
 * which checks the required root tables and the column types. The data is then merged into an
 * empty DataSet built from the configuration. The Urp overloads go further: they register a fresh
 * file id in the file index table, stamp it onto every row, and wrap the rows produced by
 * rowCreator in a CommunicationDataStocker. Write saves the container's rows for one file and
 * clears its modified mark, Create makes an empty file, and UpdateFileFormat hands format
 * migration to the reader/writer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Data;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Export;
using System.Globalization;
using System.Reflection;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData
{
    public class CommunicationDataFileHandler :
        ICommunicationDataFileHandler, ISQLiteFileReader
    {
        private const int bufferSize = 1024;
        private readonly ISQLiteReaderWriter sqliteReaderWriter;
        private readonly IDataSetConfigurationHolderForCIO dataSetConfHolder;
        private readonly IRowCreatorSurrogated rowCreator;

        private readonly ILogger logger;

        /// <summary>
        /// With error set to true, any call to this constructor fails to compile, so callers must
        /// use the three-argument one.
        /// </summary>
        [Obsolete("DO NOT USE", true)]
        internal CommunicationDataFileHandler(ISQLiteReaderWriter sqliteReaderWriter) :
          this(sqliteReaderWriter, new DataSetConfigurationHolderForCIO(), new CommunicationDataRowCreator(new DataSetConfigurationHolderForCIO()))
        {
        }

        internal CommunicationDataFileHandler(ISQLiteReaderWriter sqliteReaderWriter, IDataSetConfigurationHolderForCIO dataSetConfHolder,
            IRowCreatorSurrogated rowCreator)
        {
            // All three dependencies are required; none has a fallback.
            ArgumentChecker.CheckNull(sqliteReaderWriter, "sqliteReaderWriter");
            ArgumentChecker.CheckNull(dataSetConfHolder, "dataSetCofHolder");
            ArgumentChecker.CheckNull(rowCreator, "rowCreator");
            this.sqliteReaderWriter = sqliteReaderWriter;
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.dataSetConfHolder = dataSetConfHolder;
            this.rowCreator = rowCreator;
            logger.Debug(dataSetConfHolder.GetName() + "=" + dataSetConfHolder.Version.ToString());
        }

        /// <summary>
        /// dbファイルを読みこんでDataSetに変換する
        /// </summary>
        /// <param name="filePath">.dbのパス</param>
        /// <returns>読み込んだDataSet</returns>
        public DataSet Read(string filePath)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", methodName);

            // Starts from an empty DataSet with the configured schema, so the result keeps the
            // configured tables and columns.
            DataSet dataSet = EngineeredUtilities.CreateDataSet(this.dataSetConfHolder);

            DataSet fileData = this.sqliteReaderWriter.Load(filePath);
            // Validation runs before the merge, so a type mismatch raises InvalidDataException
            // naming the file rather than failing inside Merge.
            this.CheckSchema(fileData, filePath);

            // MissingSchemaAction.Ignore drops tables and columns the configuration lacks. Unlike
            // the private Read, this overload assigns no file id.
            dataSet.Merge(fileData, true, MissingSchemaAction.Ignore);

            logger.Debug("{0} OUT", methodName);
            return dataSet;
        }

        /// <summary>
        /// .uniファイルに記述されているファイルパスを参照して、工学単位変換前の通信データを読み込みます。
        /// </summary>
        /// <param name="file">.uniファイルに記述されているファイルパスへのオブジェクト</param>
        /// <returns>Read communication data</returns>
        public ICommunicationDataStocker Read(Urp file)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", methodName);

            if (file == null)
            {
                throw new ArgumentNullException("file");
            }
            // Reads the file's current full path. The relative path serves both as the file index
            // entry and as the stocker's resource path.
            ICommunicationDataStocker stocker = this.CreateStocker(file.RelativePath, Read(file.FullPath, file.RelativePath));

            logger.Debug("{0} OUT", methodName);
            return stocker;
        }

        /// <summary>
        /// .uniファイルに記述されているファイルパスを参照して、工学単位変換前の通信データを読み込みます。
        /// </summary>
        /// <param name="file">.uniファイルに記述されているファイルパスへのオブジェクト</param>
        /// <param name="doRefreshId">Rowのglobalidを振り直すか</param>
        /// <returns>Read communication data</returns>
        public ICommunicationDataStocker Read(Urp file, bool doRefreshId)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", methodName);

            if (file == null)
            {
                throw new ArgumentNullException("file");
            }
            // doRefreshId goes through to rowCreator, which per the summary decides whether row
            // global ids are reissued.
            ICommunicationDataStocker stocker = this.CreateStocker(file.RelativePath, Read(file.FullPath, file.RelativePath), doRefreshId);

            logger.Debug("{0} OUT", methodName);
            return stocker;
        }


        /// <summary>
        /// 指定されたChangeSet時点の通信データを読み込みます。
        /// </summary>
        /// <param name="file">.uniファイルに記述されているファイルパスへのオブジェクト</param>
        /// <param name="csId">Change set ID</param>
        /// <returns>Read communication data</returns>
        public ICommunicationDataStocker Read(Urp file, ChangeSetId csId)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", methodName);

            if (file == null)
            {
                throw new ArgumentNullException("file");
            }
            if (csId == null)
            {
                throw new ArgumentNullException("csId");
            }

            // GetReferenceFullPath resolves where the file's content for this change set is
            // stored; the relative path stays that of the current file.
            ICommunicationDataStocker stocker = this.CreateStocker(
              file.RelativePath, Read(file.GetReferenceFullPath(csId), file.RelativePath));

            logger.Debug("{0} OUT", methodName);
            return stocker;
        }

        /// <summary>
        /// 指定されたラベル時点の通信データを読み込みます。
        /// </summary>
        /// <param name="file">.uniファイルに記述されているファイルパスへのオブジェクト</param>
        /// <param name="labelId">ラベルID</param>
        /// <returns>Read communication data</returns>
        public ICommunicationDataStocker Read(Urp file, LabelId labelId)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", methodName);

            if (file == null)
            {
                throw new ArgumentNullException("file");
            }
            if (labelId == null)
            {
                throw new ArgumentNullException("labelId");
            }

            // GetLabelFullPath resolves the labelled copy; the relative path stays that of the
            // current file.
            ICommunicationDataStocker stocker = this.CreateStocker(
                file.RelativePath,
                Read(file.GetLabelFullPath(labelId), file.RelativePath));

            logger.Debug("{0} OUT", methodName);
            return stocker;
        }


        /// <summary>
        /// 通信定義ファイルに対して、通信データを書き込みます。
        /// </summary>
        /// <param name="file">未編集の新エンジ設定値ファイル</param>
        /// <param name="container">通信データコンテナ</param>
        public void Write(Urp file, ICommunicationDataContainer container)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", methodName);

            if (file == null)
            {
                throw new ArgumentNullException("file");
            }
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }

            // フォルダがない場合は作成する。
            string targetFileFullPath = Path.GetDirectoryName(file.FullPath);
            if (!Directory.Exists(targetFileFullPath))
            {
                Directory.CreateDirectory(targetFileFullPath);
            }

            // The container must already hold a stocker for this file; the rows are taken from its
            // engineered data.
            var engineeredcommunicationData = container.GetCommunicationDataStocker(file).GetEngineeredDataStocker();


            IList<IRowSurrogated> rowDataList = null;

            // Rows are keyed by an Rpr built from the file. When none are found, an empty list is
            // saved, which writes a file with no rows.
            if (!engineeredcommunicationData.RowDic.TryGetValue(new Rpr(file), out rowDataList))
            {
                // 値がない場合は新規作成
                rowDataList = new List<IRowSurrogated>();
            }

            // The HashSet collapses rows that compare equal before they are handed to Save.
            this.sqliteReaderWriter.Save(new HashSet<IRowSurrogated>(rowDataList), file.FullPath);

            // Runs only after Save returns, so a failed save leaves the file in the container's
            // modified list.
            container.ClearModifiedFileList(new List<Urp>() { file });
            logger.Debug("{0} OUT", methodName);
        }

        public void Create(Urp filePath)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", methodName);

            if (filePath == null)
            {
                throw new ArgumentNullException("file");
            }

            // Refuses to overwrite an existing file; Create only ever produces a new one.
            if (File.Exists(filePath.FullPath))
            {
                throw new InvalidDataException(ErrorCodeDetailServerServiceEngineeredService.EngineeredCommIOFileHandlerInvalidData, "Specified file has already exsited.");
            }

            // フォルダがない場合は作成する。
            string targetFileFullPath = Path.GetDirectoryName(filePath.FullPath);
            if (!Directory.Exists(targetFileFullPath))
            {
                Directory.CreateDirectory(targetFileFullPath);
            }

            // Saving an empty row set is how the new file gets created.
            this.sqliteReaderWriter.Save(new HashSet<IRowSurrogated>(), filePath.FullPath);

            logger.Debug("{0} OUT", methodName);
        }

        public void UpdateFileFormat(Urp filePath)
        {
            ArgumentChecker.CheckNull(filePath, "filePath");
            // The configuration holder is passed along, so the file is updated toward the schema
            // this handler reads.
            this.sqliteReaderWriter.UpdateFormat(filePath.FullPath, this.dataSetConfHolder);
        }

        /// <summary>
        /// dbファイルを読みこんでDataSetに変換する
        /// </summary>
        /// <param name="fullPath">.dbのフルパス</param>
        /// <returns>工学単位変換前の通信データ</returns>
        private DataSet Read(string fullPath, string relativePath)
        {
            if (fullPath == null)
            {
                throw new ArgumentNullException("fullPath");
            }
            DataSet dataSet = EngineeredUtilities.CreateDataSet(this.dataSetConfHolder);

            DataSet fileData = this.sqliteReaderWriter.Load(fullPath);
            this.CheckSchema(fileData, relativePath);

            // The default merge adds tables and columns missing from the configured schema, so
            // extra file columns survive here, unlike in the public Read(string).
            dataSet.Merge(fileData);
            // ファイルIDを払い出し直す
            EngineeredFileId fileId = new EngineeredFileId(Guid.NewGuid());
            // The file index table gets exactly one row per read, holding the new id and the
            // relative path.
            dataSet.Tables[this.dataSetConfHolder.GetFileIndexTableName()].Rows.Add(fileId.ToString(), relativePath, 0L);
            // Every row of every other table gets its FileId overwritten with the new id.
            // CheckColumn skips FileId for this reason.
            foreach (DataTable table in dataSet.Tables)
            {
                if (table.TableName == this.dataSetConfHolder.GetFileIndexTableName())
                {
                    continue;
                }
                foreach (DataRow row in table.Rows)
                {
                    row.SetField<string>(EngineeredRDBInfo.Column.FileId.Name, fileId.ToString());
                }
            }
            return dataSet;
        }

        /// <summary>
        /// Builds a stocker for a single file: one resource path, file info from the index table,
        /// rows converted by rowCreator, and the source marked Local.
        /// </summary>
        private ICommunicationDataStocker CreateStocker(string dataSetFileRelativePath, DataSet stockedDataSet, bool doRefreshId = false)
        {
            IList<Rpr> dataSetFileResourcePath = new List<Rpr>();
            dataSetFileResourcePath.Add(new Rpr(dataSetFileRelativePath));

            return new CommunicationDataStocker(
              new EngineeredDataStocker(
                stockedDataSet.Tables[this.dataSetConfHolder.GetFileIndexTableName()].CreateFileInfoDictionary(),
                this.rowCreator.CreateRowsSurrogated(stockedDataSet,doRefreshId),
                dataSetFileResourcePath,
                StockerSource.Local));
        }


        /// <summary>
        /// 特殊コマンドシートのスキーマ更新時に後方互換性を考慮した読み込み処理
        /// </summary>
        /// <param name="fileData">ReadするDataSet</param>
        /// <param name="filePath">ファイルパス(エラーログ用)</param>
        private void CheckSchema(DataSet fileData, string filePath)
        {
            if (fileData == null)
            {
                throw new ArgumentNullException("fileData");
            }
            if (filePath == null)
            {
                throw new ArgumentNullException("filePath");
            }

            // CIOドキュメントの必須タグ
            var rootTableNameList = new List<string>
      {
        dataSetConfHolder.GetRootTable(dataSetConfHolder.GetPrimaryKeyColumnInfo(
          CommunicationDataType.ProgramDefinitions).Name),
        dataSetConfHolder.GetRootTable(dataSetConfHolder.GetPrimaryKeyColumnInfo(
          CommunicationDataType.CommunicationDefinitions).Name),
        dataSetConfHolder.GetRootTable(dataSetConfHolder.GetPrimaryKeyColumnInfo(
          CommunicationDataType.SignalDefinitions).Name)
      };

            // Requires the root tables for program, communication and signal definitions, each
            // found through its primary key column. Missing any one aborts the read.
            foreach (string tableName in rootTableNameList)
            {
                if (!fileData.Tables.Contains(tableName))
                {
                    throw new InvalidDataException(ErrorCodeDetailServerServiceEngineeredService.EngineeredCommIOFileHandlerInvalidData,
                        string.Format(CultureInfo.InvariantCulture, "Mismatch file schema. Not found table in load file. File={0}, Table={1}", filePath, tableName));
                }
            }

            // Only tables present in the file are type-checked; absent non-root tables are
            // accepted, which keeps files with older schemas readable.
            foreach (string tableName in this.dataSetConfHolder.mappingTableName2ColumnInfo.Keys)
            {
                if (fileData.Tables.Contains(tableName))
                {
                    this.CheckColumn(fileData.Tables[tableName], this.dataSetConfHolder.mappingTableName2ColumnInfo[tableName], filePath);
                }
            }
        }

        /// <summary>
        /// 対象テーブルを読み込んでも問題ないかの検査を行う
        /// </summary>
        /// <param name="table">ReadするDataTable</param>
        /// <param name="filePath">ファイルパス(エラーログ用)</param>
        private void CheckColumn(DataTable table, IList<ColumnInfo> columnInfoList, string filePath)
        {
            if (table == null)
            {
                throw new ArgumentNullException("table");
            }
            if (columnInfoList == null)
            {
                throw new ArgumentNullException("columnInfoList");
            }
            if (filePath == null)
            {
                throw new ArgumentNullException("filePath");
            }

            // Only the type of a column present in both is compared. Missing columns and extra
            // columns pass.
            foreach (ColumnInfo columnInfo in columnInfoList)
            {
                // ファイルID はコンフィグの情報を使うので問わない。
                // 重複キーなったらファイルIDが採番される。
                if (columnInfo.Name == EngineeredRDBInfo.Column.FileId.Name)
                {
                    continue;
                }
                // Example: the configuration says Int64 but the file's column is String, so the
                // read throws and names the column.
                if (table.Columns.Contains(columnInfo.Name) && table.Columns[columnInfo.Name].DataType != columnInfo.DataType)
                {
                    throw new InvalidDataException(ErrorCodeDetailServerServiceEngineeredService.EngineeredCommIOFileHandlerInvalidData,
                        string.Format(CultureInfo.InvariantCulture, "Mismatch file schema. Mismatch data type in load file. File={0}, Column={1}", filePath, columnInfo.Name));
                }
            }
        }
    }
}
