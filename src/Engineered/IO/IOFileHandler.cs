/*
 * Moves engineered data between SQLite files and in-memory stockers for repository paths. Save
 * takes the rows a container holds for one file, passes them to the injected reader-writer and
 * then clears that file's modified mark. The three Load overloads differ only in which copy on
 * disk they read (working file, change-set reference or label). All of them run LoadData, which
 * loads a DataSet and validates it with CheckSchema; CreateStocker then reshapes it to the
 * configured schema, stamps a new file id and builds rows through the row creator. Read returns
 * the validated, file-shaped DataSet without building rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IO
{
    /// <summary>
    /// Class for I/O File Handler.
    /// </summary>
    public class IOFileHandler : IIOFileHandler, ISQLiteFileReader
    {
        /// <summary>
        /// Logger
        /// </summary>
        private readonly ILogger logger;

        /// <summary>
        /// SQLite Data I/O
        /// </summary>
        private readonly ISQLiteReaderWriter sqliteReaderWriter;

        /// <summary>
        /// Data set configuration holder.
        /// </summary>
        private readonly IDataSetConfigurationHolder dataSetConfHolder;

        /// <summary>
        /// Row creator.
        /// </summary>
        private readonly IRowCreatorSurrogated rowCreator;

        /// <summary>
        /// Creates an object.
        /// </summary>
        /// <param name="sqliteReaderWriter">SQLite Data I/O</param>
        [Obsolete("DO NOT USE", true)]
        public IOFileHandler(ISQLiteReaderWriter sqliteReaderWriter)
        {
            // Marked obsolete with error set to true, so any call site fails to compile; it builds
            // its own configuration holder and a row creator bound to it instead of taking them as
            // arguments.
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.sqliteReaderWriter = sqliteReaderWriter;
            this.dataSetConfHolder = new DataSetConfigurationHolderForPIO();
            this.rowCreator = new IORowCreator(this.dataSetConfHolder);
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="sqliteReaderWriter">SQLite Data I/O</param>
        /// <param name="dataSetConfHolder">Data set configuration holder.</param>
        /// <param name="rowCreator">Row creator.</param>
        internal IOFileHandler(
            ISQLiteReaderWriter sqliteReaderWriter,
            IDataSetConfigurationHolder dataSetConfHolder,
            IRowCreatorSurrogated rowCreator)
        {
            // This is the constructor code can call; all three collaborators are required, and a
            // null one throws before any field is set.
            ArgumentChecker.CheckNull(sqliteReaderWriter, "sqliteReaderWriter");
            ArgumentChecker.CheckNull(dataSetConfHolder, "dataSetConfHolder");
            ArgumentChecker.CheckNull(rowCreator, "rowCreator");

            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.sqliteReaderWriter = sqliteReaderWriter;
            this.dataSetConfHolder = dataSetConfHolder;
            this.rowCreator = rowCreator;

            // Logs the configuration holder's name and version once, so a log shows which schema
            // this handler validates against.
            logger.Debug(dataSetConfHolder.GetName() + "=" + dataSetConfHolder.Version);
        }

        /// <summary>
        /// Save.
        /// </summary>
        /// <param name="saveFile">Save file.</param>
        /// <param name="container">Container.</param>
        public void Save(Urp saveFile, IIOContainer container)
        {
            string method = MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", method);

            if (saveFile == null)
            {
                throw new ArgumentNullException("saveFile");
            }
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }

            // Create directory.
            string directoryPath = Path.GetDirectoryName(saveFile.FullPath);
            // The parent directory is created when missing, so saving into a new folder works;
            // CreateDirectory also makes any missing ancestors.
            if (!Directory.Exists(directoryPath))
            {
                Directory.CreateDirectory(directoryPath);
            }

            logger.Debug("{0} SaveFile:{1}", MethodBase.GetCurrentMethod().Name, saveFile.FullPath);

            // Convert to rows for save.
            IEngineeredDataStocker engDataStocker = container.GetIOStocker(saveFile).GetEngineeredDataStocker();
            IList<IRowSurrogated> rows = null;
            // Rows are looked up under an Rpr built from the save file. When the stocker holds
            // none for it, an empty list is used, so the file is still written, with no rows,
            // rather than left as it was.
            if (!engDataStocker.RowDic.TryGetValue(new Rpr(saveFile), out rows))
            {
                rows = new List<IRowSurrogated>();
            }
            // Copying into a HashSet drops repeated rows, as the row type's equality decides,
            // before they reach the reader-writer.
            sqliteReaderWriter.Save(new HashSet<IRowSurrogated>(rows), saveFile.FullPath);
            // Runs only after the write returned without throwing, so a failed save leaves the
            // file in the container's modified list.
            container.ClearModifiedFileList(new List<Urp> { saveFile });

            logger.Debug("{0} OUT", method);
        }

        /// <summary>
        /// Load.
        /// </summary>
        /// <param name="loadFile">Load file.</param>
        /// <param name="DoRefreshID">Whether to refresh ids.</param>
        /// <returns>Stocker.</returns>
        public IIOStocker Load(Urp loadFile, bool DoRefreshID)
        {
            string method = MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", method);
            if (loadFile == null)
            {
                throw new ArgumentNullException("loadFile");
            }

            // The working-copy load is the only overload that lets the caller ask for ids to be
            // refreshed; the change-set and label loads always pass false.
            IIOStocker stocker = LoadData(loadFile.FullPath, loadFile.RelativePath, DoRefreshID);

            logger.Debug("{0} OUT", method);
            return stocker;
        }

        /// <summary>
        /// Load with ChangeSetId.
        /// </summary>
        /// <param name="loadFile">Load file.</param>
        /// <param name="csId">ChangeSetId.</param>
        /// <returns>Stocker.</returns>
        public IIOStocker Load(Urp loadFile, ChangeSetId csId)
        {
            string method = MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", method);
            if (loadFile == null)
            {
                throw new ArgumentNullException("loadFile");
            }
            if (csId == null)
            {
                throw new ArgumentNullException("csId");
            }

            // Reads the copy stored for the given change set, but the stocker is keyed and stamped
            // with the normal relative path, so its rows look like those of the same repository
            // file.
            IIOStocker stocker = LoadData(loadFile.GetReferenceFullPath(csId), loadFile.RelativePath, false);

            logger.Debug("{0} OUT", method);
            return stocker;
        }

        /// <summary>
        /// Load with LabelId.
        /// </summary>
        /// <param name="loadFile">Load file.</param>
        /// <param name="labelId">LabelId.</param>
        /// <returns>Stocker.</returns>
        public IIOStocker Load(Urp loadFile, LabelId labelId)
        {
            string method = MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", method);
            if (loadFile == null)
            {
                throw new ArgumentNullException("loadFile");
            }
            if (labelId == null)
            {
                throw new ArgumentNullException("labelId");
            }

            // Same as the change-set load, but the file read is the one stored for the label.
            IIOStocker stocker = LoadData(loadFile.GetLabelFullPath(labelId), loadFile.RelativePath, false);

            logger.Debug("{0} OUT", method);
            return stocker;
        }

        /// <summary>
        /// Read checkin file
        /// </summary>
        /// <param name="checkinFileStream">Checkin File Stream.</param>
        /// <returns>Dataset of CheckinFile.</returns>
        public DataSet ReadCheckinFile(Stream checkinFileStream)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Create.
        /// </summary>
        /// <param name="filePath">Save file.</param>
        public void Create(Urp filePath)
        {
            string method = MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", method);

            if (filePath == null)
            {
                throw new ArgumentNullException("saveFile");
            }
            // Create never overwrites: an existing file throws InvalidDataException with the
            // file-access error code, before any directory is touched.
            if (File.Exists(filePath.FullPath))
            {
                throw new InvalidDataException(
                    ErrorCodeDetailServerServiceEngineeredService.EngineeredIOFileHandlerFileCanNotAccess,
                    "Specified file has already exsited.");
            }

            // Create directory.
            string directoryPath = Path.GetDirectoryName(filePath.FullPath);
            if (!Directory.Exists(directoryPath))
            {
                Directory.CreateDirectory(directoryPath);
            }

            logger.Debug("{0} SaveFile:{1}", MethodBase.GetCurrentMethod().Name, filePath.FullPath);

            // An empty row set still has the SQLite reader-writer in this document recreate every
            // configured table except the file index, so a new file gets the expected schema with
            // no rows.
            sqliteReaderWriter.Save(new HashSet<IRowSurrogated>(), filePath.FullPath);

            logger.Debug("{0} OUT", method);
        }

        /// <summary>
        /// Update the file format.
        /// </summary>
        /// <param name="filePath">file path.</param>
        public void UpdateFileFormat(Urp filePath)
        {
            ArgumentChecker.CheckNull(filePath, "filePath");
            // Format changes are left to the reader-writer, which receives this handler's
            // configuration holder as the target schema.
            this.sqliteReaderWriter.UpdateFormat(filePath.FullPath, this.dataSetConfHolder);
        }

        /// <summary>
        /// Gives a caller the file's tables without building rows or a stocker. The schema check
        /// runs on the raw load, then the data is merged into an empty DataSet from
        /// CreateDataSetForFile; unlike CreateStocker, no file-index row or FileId is set.
        /// </summary>
        public DataSet Read(string filePath)
        {
            string method = MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", method);
            DataSet loadDataSet = this.sqliteReaderWriter.Load(filePath);
            CheckSchema(loadDataSet, filePath);
            DataSet fileDataSet = EngineeredUtilities.CreateDataSetForFile(dataSetConfHolder);
            // Merge with MissingSchemaAction.Ignore keeps only the tables and columns the target
            // already defines, so extra content in the file is dropped rather than added.
            fileDataSet.Merge(loadDataSet, true, MissingSchemaAction.Ignore);
            logger.Debug("{0} OUT", method);
            return fileDataSet;
        }

        /// <summary>
        /// Load data.
        /// </summary>
        /// <param name="fullPath">File path.</param>
        /// <param name="relativePath">File path.</param>
        /// <param name="DoRefreshID">to refresh ids or not</param>
        /// <returns>stocker.</returns>
        private IIOStocker LoadData(string fullPath, string relativePath, bool DoRefreshID)
        {
            logger.Debug("{0} Load file:{1}", MethodBase.GetCurrentMethod().Name, fullPath);
            // The full path picks the copy read from disk, while the relative path is what error
            // messages and the stocker use.
            DataSet fileData = this.sqliteReaderWriter.Load(fullPath);
            CheckSchema(fileData, relativePath);
            return CreateStocker(relativePath, fileData, DoRefreshID);
        }

        /// <summary>
        /// Set file id and path.
        /// </summary>
        /// <param name="relativePath">The relative path.</param>
        /// <param name="loadedDataSet">Loaded file data set.</param>
        private void SetFileIndexInfo(string relativePath, DataSet loadedDataSet)
        {
            // Adds exactly one index row per load, with a new GUID each time, so loading the same
            // file twice gives two different file ids; the change-set id is set to 0 as a long.
            var fileInfoRow = loadedDataSet.Tables[dataSetConfHolder.GetFileIndexTableName()].NewRow();
            var fileId = Guid.NewGuid().ToString();
            fileInfoRow[EngineeredRDBInfo.Column.FileId.Name] = fileId;
            fileInfoRow[EngineeredRDBInfo.Column.RepositoryRelativePath.Name] = relativePath;
            fileInfoRow[EngineeredRDBInfo.Column.ChangeSetId.Name] = 0L;
            loadedDataSet.Tables[dataSetConfHolder.GetFileIndexTableName()].Rows.Add(fileInfoRow);

            // Every other table gets that id in its FileId column; the DataRow indexer throws
            // ArgumentException if a table lacks that column, so the configured schema must give
            // every non-index table one.
            foreach (DataTable table in loadedDataSet.Tables)
            {
                if (table.TableName == this.dataSetConfHolder.GetFileIndexTableName())
                {
                    continue;
                }

                foreach (DataRow row in table.Rows)
                {
                    row[EngineeredRDBInfo.Column.FileId.Name] = fileId;
                }
            }
        }

        /// <summary>
        /// Create stocker.
        /// </summary>
        /// <param name="dataSetFileRelativePath">Data set file relative path.</param>
        /// <param name="loadedDataSet">Loaded file data set.</param>
        /// <param name="DoRefreshID">to refresh ids or not</param>
        /// <returns>Stocker.</returns>
        private IIOStocker CreateStocker(string dataSetFileRelativePath, DataSet loadedDataSet, bool DoRefreshID)
        {
            // The loaded data is merged into an empty DataSet built from the full configuration,
            // which must contain the file index table because SetFileIndexInfo looks it up by
            // name; tables the file holds but the configuration lacks are dropped.
            var rDataSet = EngineeredUtilities.CreateDataSet(this.dataSetConfHolder);
            rDataSet.Merge(loadedDataSet, true, MissingSchemaAction.Ignore);
            // Must run before the file-info dictionary and the rows are built, so both see the
            // index row and the stamped FileId.
            SetFileIndexInfo(dataSetFileRelativePath, rDataSet);

            // Create Row
            var loadFiles = new List<Rpr>();
            loadFiles.Add(new Rpr(dataSetFileRelativePath));
            var fileInfoDic = EngineeredUtilities.CreateFileInfoDictionary(rDataSet.Tables[this.dataSetConfHolder.GetFileIndexTableName()]);
            var rowDic = this.rowCreator.CreateRowsSurrogated(rDataSet, DoRefreshID);

            // The stocker lists only this one file and is marked as coming from a local source.
            return new IOStocker(new EngineeredDataStocker(fileInfoDic, rowDic, loadFiles, StockerSource.Local));
        }

        /// <summary>
        /// Check type and column of file to load.
        /// </summary>
        /// <param name="fileData">File data.</param>
        /// <param name="filePath">Loaded file path</param>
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

            // Only the common table is mandatory; other configured tables may be absent from the
            // file.
            if (!fileData.Tables.Contains(dataSetConfHolder.GetCommonTableName()))
            {
                throw new InvalidDataException(
                    ErrorCodeDetailServerServiceEngineeredService.EngineeredIOFileHandlerInvalidData,
                    string.Format(CultureInfo.InvariantCulture,
                                  "Mismatch file schema. Not found table in load file. File={0}, Table={1}",
                                  filePath,
                                  dataSetConfHolder.GetCommonTableName()));
            }

            // Tables not named in the column mapping are not checked here; a later merge with
            // MissingSchemaAction.Ignore drops them.
            foreach (DataTable table in fileData.Tables)
            {
                if (this.dataSetConfHolder.mappingTableName2ColumnInfo.Keys.Contains(table.TableName))
                {
                    CheckColumn(table, this.dataSetConfHolder.mappingTableName2ColumnInfo[table.TableName], filePath);
                }
            }
        }

        /// <summary>
        /// Check schames of input table and column info.
        /// </summary>
        /// <param name="table">Data table.</param>
        /// <param name="columnInfoList">Column information list.</param>
        /// <param name="filePath">Loaded file path</param>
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

            foreach (ColumnInfo columnInfo in columnInfoList)
            {
                // FileId is skipped because it is assigned at load time and is not created as a
                // column in the file's tables.
                if (columnInfo.Name == EngineeredRDBInfo.Column.FileId.Name)
                {
                    continue;
                }

                // A configured column that the file lacks is accepted; only a present column whose
                // .NET type differs fails, for example one configured as long but loaded as int.
                if (table.Columns.Contains(columnInfo.Name)
                    && (table.Columns[columnInfo.Name].DataType != columnInfo.DataType))
                {
                    throw new InvalidDataException(
                        ErrorCodeDetailServerServiceEngineeredService.EngineeredIOFileHandlerInvalidData,
                        string.Format(CultureInfo.InvariantCulture,
                                      "Mismatch file schema. Mismatch data type in load file. File={0}, Column={1}",
                                      filePath,
                                      columnInfo.Name));
                }
            }
        }
    }
}
