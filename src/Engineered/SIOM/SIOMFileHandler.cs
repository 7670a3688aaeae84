/*
 * Moves SIOM module settings between a flat name/value text file and the engineered IOM model. On
 * load, the file reader yields name/value text. ConvertToIOMPropertyDic then keeps only the names
 * known to the DB column mapping and parses each to its column type, and the property converter
 * turns the result into one surrogated row wrapped in a single-file local stocker. On save, the
 * first IO module row for the target file is flattened back to strings using the collection column
 * mapping and written out. Check-in streams are parsed the same way into a DataSet stripped of
 * file-index data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Data;
using System.Diagnostics;
using System.Reflection;

using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Converter.IOMDefinition;
using Welbetor.IA.daltaRix.ChronusENG.Converter.IOMDefinition.FileHandler;
using Welbetor.IA.daltaRix.ChronusENG.Converter.IOMDefinition.Formatter;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IOM;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using System.Collections;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.SIOM
{
    /// <summary>
    /// SIOMFileReaderWriter
    /// </summary>
    public class SIOMFileHandler : IIOMFileHandler
    {
        /// <summary>
        /// Creator
        /// </summary>
        private readonly IIOMPropertyDicConverter iomPropertyConverter;

        /// <summary>
        /// 読込み/書込み用アクセサ
        /// </summary>
        private readonly IIOMFileReaderWriter iomFileReaderWriter;

        /// <summary>
        /// データセット変換Holder身
        /// </summary>
        private readonly IDataSetConfigurationHolder dataSetConfHolder;

        /// <summary>
        /// ロガー
        /// </summary>
        private readonly ILogger logger;

        /// <summary>
        /// SIOM用のコンストラクタ
        /// </summary>
        /// <param name="iomDataStorkcerMaker"></param>
        /// <param name="_iomFileReaderWriter"></param>
        /// <param name="_dataSetConfHolder"></param>
        internal SIOMFileHandler(
            IIOMPropertyDicConverter iomDataStorkcerMaker,
            IIOMFileReaderWriter _iomFileReaderWriter,
            IDataSetConfigurationHolder _dataSetConfHolder)
        {
            // Loading, saving and check-in reading all depend on these three collaborators, so a
            // missing one is rejected at construction rather than later.
            ArgumentChecker.CheckNull(iomDataStorkcerMaker, "iomDataStorkcerMaker");
            ArgumentChecker.CheckNull(_iomFileReaderWriter, "_iomFileReaderWriter");
            ArgumentChecker.CheckNull(_dataSetConfHolder, "_dataSetConfHolder");

            // The logger must exist before the final Debug call of this constructor.
            logger = LoggerManager.Instance.GetLoggerByObject(this);

            iomPropertyConverter = iomDataStorkcerMaker;
            iomFileReaderWriter = _iomFileReaderWriter;
            dataSetConfHolder = _dataSetConfHolder;
            // Records which data-set configuration this handler converts with, logged as its name,
            // "=", then its version text.
            logger.Debug(dataSetConfHolder.GetName() + "=" + dataSetConfHolder.Version.ToString());
        }

        /// <summary>
        /// 指定されたパスのファイルにコンテナに格納されているデータを出力する
        /// </summary>
        /// <param name="saveFile">出力するファイル</param>
        /// <param name="saveContainer">格納されているデータ</param>
        public void Save(Urp saveFile, IIOMContainer saveContainer)
        {
            // The method name is looked up by reflection so the IN and OUT trace lines carry it.
            string methodName = MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", methodName);
            if (saveFile == null)
            {
                throw new ArgumentNullException("saveFile");
            }
            if (saveContainer == null)
            {
                throw new ArgumentNullException("saveContainer");
            }

            // 格納先のディレクトリが存在するかを確認、なければ作成
            this.CheckDirectory(Path.GetDirectoryName(saveFile.FullPath));

            // 親ファイルのIOモジュールを取得
            var urpList = new List<Urp>();
            // The collection and module-id lookups take a list of files, so the single target file
            // is wrapped in a one-element list.
            urpList.Add(saveFile);
            var iomCollection = saveContainer.GetIOMConfiguratorViewCollection(urpList);
            // Only the first module id is used below. If the view for this file has no IO module,
            // the First call in the next step throws InvalidOperationException.
            var iomModuleIdList = iomCollection.GetIO_ModuleIdList(urpList);

            // パラメータに変換を累積するDictionary<string, object>
            var parDict = CreateIOMParameterDictionary(iomCollection[iomModuleIdList.First()], dataSetConfHolder.mappingColumn2ColumnInfoForCollection.Keys.ToList());

            // ファイル出力
            var stringSave = new Dictionary<string, string>();
            // Each accumulated value is written as its ToString text. Null and DBNull cells never
            // reach this loop because CreateIOMParameterDictionary skips them, and IO_MODULE_ID is
            // always present.
            foreach (var value in parDict.Keys)
            {
                stringSave.Add(value, parDict[value].ToString());
            }

            // The whole file is written in one call, to the absolute path of the Urp.
            this.iomFileReaderWriter.Write(stringSave, saveFile.FullPath);

            logger.Debug("{0} OUT", methodName);
        }

        /// <summary>
        /// 指定されたパスのファイルからSIOM情報を読込み、IOMコンテナに格納する
        /// </summary>
        /// <param name="loadFile">ファイル名</param>
        /// <param name="DoRefreshID">ID再生成フラグ</param>
        public IIOMStocker Load(Urp loadFile, bool DoRefreshID)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", methodName);
            if (loadFile == null)
            {
                throw new ArgumentNullException("loadFile");
            }

            // Reads the working copy at FullPath. This is the only overload that passes
            // DoRefreshID through to the converter, and the relative path becomes the file key of
            // the returned stocker.
            var stocker = new IOMStocker(this.LoadData(loadFile.FullPath, loadFile.RelativePath, DoRefreshID));

            logger.Debug("{0} OUT", methodName);
            return stocker;
        }

        /// <summary>
        /// 指定されたパスのファイルからコンテナ情報を読込み、IOMコンテナに格納する
        /// </summary>
        /// <param name="loadFile">ファイル名</param>
        /// <param name="csId">changeset</param>
        public IIOMStocker Load(Urp loadFile, ChangeSetId csId)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", methodName);
            if (loadFile == null)
            {
                throw new ArgumentNullException("loadFile");
            }

            if (csId == null)
            {
                throw new ArgumentNullException("csId");
            }

            // Reads the file as it was at the given changeset, via its reference path. ID refresh
            // is forced off, so IDs are kept as stored.
            var stocker = new IOMStocker(this.LoadData(loadFile.GetReferenceFullPath(csId), loadFile.RelativePath, false));

            logger.Debug("{0} OUT", methodName);
            return stocker;
        }

        /// <summary>
        /// 指定されたパスのファイルからコンテナ情報を読込み、IOMコンテナに格納する
        /// </summary>
        /// <param name="loadFile">ファイル名</param>
        /// <param name="labelId">labelid</param>
        public IIOMStocker Load(Urp loadFile, LabelId labelId)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", methodName);
            if (loadFile == null)
            {
                throw new ArgumentNullException("loadFile");
            }

            // Both sides are cast to GuidBase, so the null comparison is resolved against GuidBase
            // rather than LabelId.
            if ((GuidBase)labelId == (GuidBase)null)
            {
                throw new ArgumentNullException("labelId");
            }

            // Works like the changeset overload but reads the labelled copy of the file, again
            // without refreshing IDs.
            var stocker = new IOMStocker(this.LoadData(loadFile.GetLabelFullPath(labelId), loadFile.RelativePath, false));

            logger.Debug("{0} OUT", methodName);
            return stocker;
        }

        /// <summary>
        /// IOM定義クラス提供元から渡された各定義クラスをDictionaryに登録する
        /// （このクラスでは対応しない）
        /// </summary>
        /// <param name="moduleTypeName">parameterFileName</param>
        /// <param name="iomPropertyFormatter">IOM定義クラス</param>
        public void RegisterIOMPropertyFormatter(string moduleTypeName, IIOMPropertyFormatter iomPropertyFormatter)
        {
            // This handler converts through its injected converter and configuration, so
            // registering a per-module formatter always fails with NotSupportedException.
            throw new NotSupportedException("RegisterIOMPropertyFormatter is not supported.");
        }

        /// <summary>
        /// チェックインファイルを読込み、データセットに変換する
        /// </summary>
        /// <param name="filePath">相対パス</param>
        /// <param name="checkinFileStream">チェックインファイルのストリーム</param>
        /// <returns>データセット</returns>
        public DataSet ReadCheckinFile(Rpr filePath, Stream checkinFileStream)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", methodName);

            if (filePath == null)
            {
                throw new ArgumentNullException("filePath");
            }

            if (checkinFileStream == null)
            {
                throw new ArgumentNullException("checkinFileStream");
            }

            // The stream is parsed into raw name/value text by the same reader that handles files.
            var dicParams = this.iomFileReaderWriter.Read(checkinFileStream);

            // Unmapped names are dropped and the rest are parsed to typed values. Text that cannot
            // be parsed throws InvalidDataException.
            var iomParameterDictionary = this.ConvertToIOMPropertyDic(dicParams);

            // The relative path identifies the file to the converter while it builds the tables.
            var dataSet = this.iomPropertyConverter.Convert2DataSet(filePath.RelativePath, iomParameterDictionary);

            // データセットの情報としてのファイルインデックスは不要なため削除する
            this.DeleteFileIndex(dataSet);

            logger.Debug("{0} OUT", methodName);

            return dataSet;
        }

        #region 内部メソッド

        /// <summary>
        /// 指定されたパスのファイルからSIOM情報を読込み、IIOMStockerに格納する
        /// </summary>
        /// <param name="fullPath">ファイル名</param>
        /// <param name="relativePath">相対パス</param>
        /// <param name="DoRefreshID">ID再生成フラグ</param>
        public IEngineeredDataStocker LoadData(string fullPath, string relativePath, bool DoRefreshID)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", methodName);

            // SIOM情報を読込み、Accessor Dictionary取得
            var dicParams = iomFileReaderWriter.Read(fullPath);

            // IOM用プロパティの生成
            var iomParameterDictionary = this.ConvertToIOMPropertyDic(dicParams);

            // The typed dictionary becomes one surrogated row, and DoRefreshID decides whether the
            // converter issues fresh IDs.
            var row = iomPropertyConverter.Convert2RowSurrogated(relativePath, iomParameterDictionary, DoRefreshID);

            // The relative path is wrapped as an Rpr and used as the single file key of the
            // stocker.
            var ret = this.CreateEngineeredDataStocker(new Rpr(relativePath), row);

            logger.Debug("{0} OUT", methodName);
            return ret;
        }

        /// <summary>
        /// 引数を恩に設定されたIOMデータが格納されたEngineeredDataStockerのインスタンスを作成して返す
        /// </summary>
        /// <param name="filePath">相対パス</param>
        /// <param name="row">IOMで管理している行情報</param>
        /// <returns>作成したインスタンス</returns>
        private IEngineeredDataStocker CreateEngineeredDataStocker(Rpr filePath, IRowSurrogated row)
        {
            // FileInfo
            var fileInfo = new EngineeredFileInfo(filePath, new ChangeSetId(0));
            // File info, rows and the file list all use the same Rpr as key, so the stocker
            // describes exactly one file holding exactly one row. The file is given change set 0.
            var fileInfoDict = new Dictionary<Rpr, EngineeredFileInfo>();
            fileInfoDict.Add(filePath, fileInfo);

            // Rows
            var rowDict = new Dictionary<Rpr, IList<IRowSurrogated>>()
            {
                { filePath, new List<IRowSurrogated>() { row } }
            };

            // FileAndRowKeys
            IList<Rpr> filePathList = new List<Rpr>() { filePath };

            // Fill LocalStocker

            return new EngineeredDataStocker(fileInfoDict, rowDict, filePathList, StockerSource.Local);
        }

        /// <summary>
        /// IOM定義クラスを使用して、引数のIIOMRowからIIOMParameterDictionaryのインスタンスを作成して返す
        /// </summary>
        /// <param name="iomParameterRow">IOM定義情報</param>
        /// <param name="columnList">対象カラムの一覧</param>
        /// <returns>IOM定義情報</returns>
        private IIOMPropertyParameterDictionary CreateIOMParameterDictionary(IIOMRow iomParameterRow, IList<string> columnList)
        {
            var ret = new IOMPropertyParameterDictionary();

            // The cast to IRowInternal gives access to CellDic. A row that does not implement that
            // interface makes the cast throw InvalidCastException.
            var row = (IRowInternal)iomParameterRow;

            // The module id is always written, taken from the text of the row's Id.
            ret["IO_MODULE_ID"] = iomParameterRow.Id.ToString();
            foreach (var columnName in columnList)
            {
                // Listed columns that the row lacks are skipped. For example, a list {A,B,C} on a
                // row with A=5, B=DBNull and no C yields IO_MODULE_ID and A only.
                if (row.CellDic.ContainsKey(columnName))
                {
                    // Cells holding null or DBNull are left out, so the result holds only real
                    // values and the later ToString calls never see null.
                    if (row.CellDic[columnName].Value != null && row.CellDic[columnName].Value != DBNull.Value)
                    {
                        ret[columnName] = row.CellDic[columnName].Value;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 指定されたパスのディレクトリが存在するかを調べ、なければ作成する
        /// </summary>
        /// <param name="directoryPath">パス</param>
        private void CheckDirectory(string directoryPath)
        {
            // ファイルがなければディレクトリ作成
            if (!File.Exists(directoryPath))
            {
                // File.Exists is false for a directory path, so this call runs whenever the path
                // is not an existing file. Directory.CreateDirectory creates any missing parent
                // folders and does nothing if the directory already exists.
                Directory.CreateDirectory(directoryPath);
            }
        }

        /// <summary>
        /// 引数のデータセットからファイルインデックスを削除する
        /// （SIOM情報としてのファイルインデックスは不要なため削除する）
        /// </summary>
        /// <param name="srcDataSet">変換元データセット</param>
        private void DeleteFileIndex(DataSet srcDataSet)
        {
            // ファイルインデックステーブルの削除
            srcDataSet.Tables.Remove("ENG_SIOM_FILEINDEX");

            // The file index table is removed first, so this loop no longer sees it.
            // DataTableCollection.Remove and DataColumnCollection.Remove throw ArgumentException
            // when the named table or column is missing, so the index table must exist and every
            // remaining table must carry FILE_ID.
            foreach (DataTable table in srcDataSet.Tables)
            {
                // FILE_IDの削除
                table.Columns.Remove("FILE_ID");
            }
        }

        /// <summary>
        /// Turns raw file text into typed values using the DB column mapping of the data-set
        /// configuration. Names without a mapping are silently dropped rather than reported.
        /// </summary>
        private IIOMPropertyParameterDictionary ConvertToIOMPropertyDic(Dictionary<string, string> accessorDic)
        {
            var attributeList = new Dictionary<string, object>();
            foreach (var value in accessorDic)
            {
                if (this.dataSetConfHolder.mappingColumn2ColumnInfoForDB.ContainsKey(value.Key))
                {
                    var columnInfo = this.dataSetConfHolder.mappingColumn2ColumnInfoForDB[value.Key];

                    try
                    {
                        // The target type comes from the column's DataType. For example, an Int32
                        // column with the text "42" stores a boxed 42, while a String column keeps
                        // the text unchanged.
                        switch (Type.GetTypeCode(columnInfo.DataType))
                        {
                            // The Parse calls use the current culture, so signs and decimal
                            // separators in the file must match it.
                            case TypeCode.Int16:
                                attributeList.Add(value.Key, Int16.Parse(value.Value));
                                break;
                            case TypeCode.Int32:
                                attributeList.Add(value.Key, Int32.Parse(value.Value));
                                break;
                            case TypeCode.Int64:
                                attributeList.Add(value.Key, Int64.Parse(value.Value));
                                break;
                            case TypeCode.String:
                                attributeList.Add(value.Key, value.Value);
                                break;
                            case TypeCode.Single:
                                attributeList.Add(value.Key, Single.Parse(value.Value));
                                break;
                            case TypeCode.Double:
                                attributeList.Add(value.Key, Double.Parse(value.Value));
                                break;
                            // Any other column type, such as Boolean or DateTime, is treated as a
                            // format error.
                            default:
                                throw new InvalidDataException(ErrorCodeDetailServerInternalEngineeredService.EngineeredInvalidFileFormat, "");
                        }
                    }
                    catch (Exception ex)
                    {
                        // Every failure in the try block ends here and is rewrapped with the
                        // column name, so the caller can tell which column was bad. This covers
                        // overflow such as "70000" for an Int16 column, malformed or missing text,
                        // and the default case above.
                        throw new InvalidDataException(ErrorCodeDetailServerInternalEngineeredService.EngineeredInvalidFileFormat, columnInfo.Name, ex);
                    }

                }
            }

            // Only mapped, successfully parsed entries reach the result. The input keys are
            // unique, so Add never meets a duplicate.
            return new IOMPropertyParameterDictionary(attributeList);
        }
        #endregion

    }
}
