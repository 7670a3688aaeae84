/*
 * Reads and writes IOM module files as text and turns them into in-memory forms. Every read takes
 * the same route. The text is loaded from a path or a stream, and the formatter broker checks its
 * format. The formatter named by the file's '## IOM_TYPE' line is picked and parses the text into
 * a property dictionary. The dictionary converter then turns that into a surrogate row in a
 * stocker or, for check-in, a DataSet. Save runs the other way: one container row becomes a
 * parameter dictionary, the formatter turns it into text, and the text is written to disk.
 * Formatters are looked up only in the injected holder and are never registered here.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IOM
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using System.Reflection;
	using Welbetor.IA.daltaRix.ChronusENG.Converter;
	using Welbetor.IA.daltaRix.ChronusENG.Converter.IOMDefinition;
	using Welbetor.IA.daltaRix.ChronusENG.Converter.IOMDefinition.FileHandler;
	using Welbetor.IA.daltaRix.ChronusENG.Converter.IOMDefinition.Formatter;
	using Welbetor.IA.daltaRix.ChronusENG.Log;
	using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
	using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

	/// <summary>
	/// IIOMFileHandlerインターフェースの実装クラス。
	/// </summary>
	public class IOMFileHandler : IIOMFileHandler
	{
		/// <summary>
		/// Reads whole text from a file path or a stream, and writes text to a file path.
		/// </summary>
		private readonly ITextReaderWriter textReaderWriter;

		/// <summary>
		/// Turns a parsed property dictionary into a DataSet for check-in or into a surrogate row
		/// for loading.
		/// </summary>
		private readonly IIOMPropertyDicConverter iomPropertyConverter;

		/// <summary>
		/// Checks the format of a text and converts between text and property dictionary with a
		/// given formatter.
		/// </summary>
		private readonly IIOMPropertyFormatterBroker formatterBroker;

		/// <summary>
		/// Maps an IOM type string to its formatter; GetIOMPropertyFormatter reads it.
		/// </summary>
		private readonly IIOMPropertyFormatterHolder formatterHolder;

		private readonly IDataSetConfigurationHolder dataSetConfHolder;

		private readonly ILogger logger;

		/// <summary>
		/// for test only
		/// </summary>
		/// <param name="textReaderWriter"></param>
		/// <param name="iomDataStorkcerMaker"></param>
		/// <param name="formatterBroker"></param>
		/// <param name="formatterHolder"></param>
		internal IOMFileHandler(ITextReaderWriter textReaderWriter, IIOMPropertyDicConverter iomDataStorkcerMaker, IIOMPropertyFormatterBroker formatterBroker, IIOMPropertyFormatterHolder formatterHolder, IDataSetConfigurationHolder _dataSetConfHolder)
		{
			// All five dependencies are required, and the first null one throws with its parameter
			// name.
			ArgumentChecker.CheckNull(textReaderWriter, "textReaderWriter");
			ArgumentChecker.CheckNull(iomDataStorkcerMaker, "iomDataStorkcerMaker");
			ArgumentChecker.CheckNull(formatterBroker, "formatterBroker");
			ArgumentChecker.CheckNull(formatterHolder, "formatterHolder");
			ArgumentChecker.CheckNull(_dataSetConfHolder, "_dataSetConfHolder");

			this.logger = LoggerManager.Instance.GetLoggerByObject(this);

			this.textReaderWriter = textReaderWriter;
			this.iomPropertyConverter = iomDataStorkcerMaker;
			this.formatterBroker = formatterBroker;
			this.formatterHolder = formatterHolder;
			this.dataSetConfHolder = _dataSetConfHolder;

			// Logs the configuration name and its version, joined by '='.
			this.logger.Debug(this.dataSetConfHolder.GetName() + "=" + this.dataSetConfHolder.Version.ToString());
		}

		/// <summary>
		/// IIOMContainerとUrpを指定し、現在のIIOMConteinerの情報をUrpが指すファイルに保存する。
		/// </summary>
		/// <param name="saveFile">Urp</param>
		/// <param name="saveContainer">IIOMConteiner</param>
		/// <exception cref="System.ArgumentNullException">argument_1 is null reference.または、argument_2 is null reference.</exception>
		/// <exception cref="System.IO.IOException">saveFilePath is empty or invalid path.||directoryPath is empty or invalid path.</exception>
		public void Save(Urp saveFile, IIOMContainer saveContainer)
		{
			string methodName = MethodBase.GetCurrentMethod().Name;
			this.logger.Debug("{0} IN", methodName);

			if (saveFile == null)
			{
				throw new ArgumentNullException("saveFile");
			}

			if (saveContainer == null)
			{
				throw new ArgumentNullException("saveContainer");
			}

			// Directory.CreateDirectory does nothing for a directory that already exists, so after
			// this step the later write always has a parent folder.
			this.CheckDirectory(Path.GetDirectoryName(saveFile.FullPath));

			IList<Urp> saveFileList = new List<Urp>();
			// The container APIs take lists, so the single file is wrapped in a one-element list.
			// The same list is used for the view, the id lookup and the final clear.
			saveFileList.Add(saveFile); //save対象のファイルをリストに格納。

			// コレクションを取得し、保存対象の情報を取り出す
			IIOMCollection collection = saveContainer.GetIOMConfiguratorViewCollection(saveFileList);
			// Only the first module id is used. An empty id list makes First throw
			// InvalidOperationException before anything is written.
			IList<IO_ModuleId> idList = collection.GetIO_ModuleIdList(saveFileList);
			IIOMPropertyParameterDictionary saveDic = this.CreateIOMParameterDictionary(collection[idList.First()], collection.GetColumnList());

			// テキスト形式に変換
			string moduleType = saveDic["IOM_TYPE"].ToString();
			// The row's IOM_TYPE value picks the formatter. A type with no entry in the holder
			// throws before the file is touched.
			string savedStr = this.formatterBroker.ConvertToText(saveFile.RelativePath, saveDic, this.GetIOMPropertyFormatter(moduleType));
			this.textReaderWriter.Save(savedStr, saveFile.FullPath);

			// Runs only after the write has succeeded, so a failed write leaves the file in the
			// modified list.
			saveContainer.ClearModifiedFileList(saveFileList); // 保存したファイルを変更済みリストから除外する。

			this.logger.Debug("{0} OUT", methodName);
		}

		/// <summary>
		/// Urpを指定して、IOMStockerに情報を追加ロードする。
		/// </summary>
		/// <param name="loadFile">Urp</param>
		/// <returns>IOMStocker</returns>
		/// <exception cref="System.ArgumentNullException">argument_1 is null reference.</exception>
		/// <exception cref="System.IO.IOException">sourceFilePath is empty||repositoryRelativePath is empty.</exception>
		/// <exception cref="System.InvalidDataException">Relative path is empty.||Invalid data that read is no-file-record.</exception>
		public IIOMStocker Load(Urp loadFile, bool DoRefreshID)
		{
			string methodName = MethodBase.GetCurrentMethod().Name;
			this.logger.Debug("{0} IN", methodName);

			if (loadFile == null)
			{
				throw new ArgumentNullException("loadFile");
			}

			// Reads the file at its own full path, and DoRefreshID is passed through. When it is
			// true, the converter gives the row a new random module id in place of the one stored
			// in the file.
			IIOMStocker result = new IOMStocker(this.LoadData(loadFile.FullPath, loadFile.RelativePath, DoRefreshID));
			this.logger.Debug("{0} OUT", methodName);
			return result;
		}

		/// <summary>
		/// UrpとチェンジセットIDを指定して、IOMStockerに情報を追加ロードする。
		/// </summary>
		/// <param name="loadFile">Urp</param>
		/// <param name="csId">チェンジセットID</param>
		/// <returns>IOMStocker</returns>
		/// <exception cref="System.ArgumentNullException">argument_1 is null reference.または、argument_2 is null reference.</exception>
		/// <exception cref="System.IO.IOException">sourceFilePath is empty.||repositoryRelativePath is empty.</exception>
		/// <exception cref="System.InvalidDataException">Invalid data that read is no-file-header.||Invalid data that read is no-file-record.</exception>
		public IIOMStocker Load(Urp loadFile, ChangeSetId csId)
		{
			string methodName = MethodBase.GetCurrentMethod().Name;
			this.logger.Debug("{0} IN", methodName);

			if (loadFile == null)
			{
				throw new ArgumentNullException("loadFile");
			}

			if (csId == null)
			{
				throw new ArgumentNullException("csId");
			}

			// Reads the copy of the file at the given change set. Refresh is passed as false, so
			// the module id from the file is always kept.
			IIOMStocker result = new IOMStocker(this.LoadData(loadFile.GetReferenceFullPath(csId), loadFile.RelativePath, false));
			this.logger.Debug("{0} OUT", methodName);
			return result;
		}

		/// <summary>
		/// Urpとラベル IDを指定して、IOMStockerに情報を追加ロードする。
		/// </summary>
		/// <param name="loadFile">Urp</param>
		/// <param name="labelId">ラベル Id</param>
		/// <returns>IOMStocker</returns>
		/// <exception cref="System.ArgumentNullException">argument_1 is null reference.または、argument_2 is null reference.</exception>
		/// <exception cref="System.IO.IOException">sourceFilePath is empty.||repositoryRelativePath is empty.</exception>
		/// <exception cref="System.InvalidDataException">Invalid data that read is no-file-header.||Invalid data that read is no-file-header.</exception>
		public IIOMStocker Load(Urp loadFile, LabelId labelId)
		{
			string methodName = MethodBase.GetCurrentMethod().Name;
			this.logger.Debug("{0} IN", methodName);

			if (loadFile == null)
			{
				throw new ArgumentNullException("loadFile");
			}

			if (labelId == null)
			{
				throw new ArgumentNullException("labelId");
			}

			// Same as the change set overload, but reads the copy at the given label.
			IIOMStocker result = new IOMStocker(this.LoadData(loadFile.GetLabelFullPath(labelId), loadFile.RelativePath, false));
			this.logger.Debug("{0} OUT", methodName);
			return result;
		}

		/// <summary>
		/// IIOMPropertyFormatter実装クラスのインスタンスとIOMModuleIDを登録する。
		/// この実装ではサポートしない。
		/// </summary>
		/// <param name="moduleTypeName">IOMModuleID</param>
		/// <param name="iomPropertyFormatter">IIOMPropertyFormatter実装クラスのインスタンス</param>
		public void RegisterIOMPropertyFormatter(string moduleTypeName, IIOMPropertyFormatter iomPropertyFormatter)
		{
			// Formatters come only from the injected holder, so registering one at run time is
			// refused.
			throw new NotSupportedException();
		}

		/// <summary>
		/// チェックインファイルを読みこみ、結果をDataSetとして返却する。
		/// </summary>
		/// <param name="filePath">エンジニアリング リポジトリ相対パス</param>
		/// <param name="checkinFileStream">チェックインファイルのストリーム</param>
		/// <returns>チェックインファイルを読みこんだ内容を格納したDataSet</returns>
		/// <exception cref="System.ArgumentNullException">argument_1 is null reference.</exception>
		public DataSet ReadCheckinFile(Rpr filePath, Stream checkinFileStream)
		{
			string methodName = MethodBase.GetCurrentMethod().Name;
			this.logger.Debug("{0} IN", methodName);
			if (filePath == null)
			{
				throw new ArgumentNullException("filePath");
			}

			if (checkinFileStream == null)
			{
				throw new ArgumentNullException("checkinFileStream");
			}

			IIOMPropertyParameterDictionary importFileRecord = new IOMPropertyParameterDictionary();

			string iomProperty = null;
			// The stream is read whole into one string, and that same text is checked, scanned for
			// its type and parsed.
			string source = this.textReaderWriter.Load(checkinFileStream);

			// 読み込んだ文字列を、ロードしたファイルの情報があるかどうか確認。
			this.CheckLoadedText(source, filePath.RelativePath);

			iomProperty = this.GetIOModuleFromLoadedString(source);
			// Unlike LoadData, the broker is given the repository relative path here as its path
			// argument.
			importFileRecord = this.formatterBroker.ConvertToDictionary(filePath.RelativePath, source, this.GetIOMPropertyFormatter(iomProperty));

			// ファイル登録用のデータセットから「ファイルインデックス」テーブルを削除
			DataSet dataSet = this.iomPropertyConverter.Convert2DataSet(filePath.RelativePath, importFileRecord);
			// Convert2DataSet adds a file index table with a newly generated file id, and fills
			// FILE_ID on the module tables. Both are stripped here, so the returned DataSet
			// carries only module data.
			this.DeleteFileIndex(dataSet);

			this.logger.Debug("{0} OUT", methodName);
			return dataSet;
		}

		/// <summary>
		/// 指定したファイルのパスを読み込み、エンジニアードデータとして、返す。
		/// </summary>
		/// <param name="fullPath">読み込むファイルのフルパス</param>
		/// <param name="relativePath">エンジニアリング リポジトリ相対パス</param>
		/// <returns>IEngineeredDataStocker</returns>
		public IEngineeredDataStocker LoadData(string fullPath, string relativePath, bool DoRefreshID)
		{
			var methodName = MethodBase.GetCurrentMethod().Name;
			this.logger.Debug("{0} IN", methodName);

			// fullPath may be a working file, a change set copy or a label copy, depending on the
			// caller. relativePath is what the format check, the row and the stocker are keyed by.
			var source = this.textReaderWriter.Load(fullPath);
			
			this.CheckLoadedText(source, relativePath);

			string iomProperty = this.GetIOModuleFromLoadedString(source);

			IIOMPropertyParameterDictionary importFileRecord = this.formatterBroker.ConvertToDictionary(fullPath, source, this.GetIOMPropertyFormatter(iomProperty));

			IOMRowSurrogated data = this.iomPropertyConverter.Convert2RowSurrogated(relativePath, importFileRecord, DoRefreshID);

			// The stocker holds exactly this one file and its single row.
			IEngineeredDataStocker result = this.CreateEngineeredDataStocker(new Rpr(relativePath), new List<IRowSurrogated> { data });

			this.logger.Debug("{0} OUT", methodName);
			return result;
		}

		/// <summary>
		/// An IOM type with no entry throws NotSupportedFormatterException with the type in its
		/// message, so callers fail before any parsing.
		/// </summary>
		private IIOMPropertyFormatter GetIOMPropertyFormatter(string iomType)
		{
			if (!this.formatterHolder.IOMPropertyFormatterDictionary.ContainsKey(iomType))
			{
				throw new NotSupportedFormatterException(ErrorCodeDetailServerServiceEngineeredService.EngineeredIOMFormatterNotSupported, string.Format(CultureInfo.InvariantCulture, "Not Supported IOMPropertyFormatter. IOM Type = {0}", iomType));
			}

			return this.formatterHolder.IOMPropertyFormatterDictionary[iomType];
		}

		private void CheckLoadedText(string loadedStr, string relativePath)
		{
			// The broker decides what a valid file is. LoadData and ReadCheckinFile both run this
			// check before they look for the type line.
			this.formatterBroker.CheckTextFormat(loadedStr, relativePath);
		}

		private IEngineeredDataStocker CreateEngineeredDataStocker(Rpr filePath, IList<IRowSurrogated> rows)
		{
			// The file info always carries change set 0, and the stocker is tagged
			// StockerSource.Local, whatever path the text came from.
			var list = new EngineeredFileInfo(filePath, new ChangeSetId(0));
			var part1 = new Dictionary<Rpr, EngineeredFileInfo>();
			part1.Add(filePath, list);

			// All three parts are keyed by the same Rpr, so the stocker sees one file, its file
			// info and its row list together.
			var part2 = new Dictionary<Rpr, IList<IRowSurrogated>>
			{
				{ filePath, rows }
			};

			var part3 = new List<Rpr> { filePath };

			return new EngineeredDataStocker(part1, part2, part3, StockerSource.Local);
		}

		/// <summary>
		/// IOMデータのパラメータリストを作る。
		/// </summary>
		/// <param name="iomParameterRow">パラメータを取得するRow。</param>
		/// <param name="columnList">取得対象のカラム名リスト。</param>
		/// <returns>IOMデータのパラメータリスト。</returns>
		private IIOMPropertyParameterDictionary CreateIOMParameterDictionary(IIOMRow iomParameterRow, IList<string> columnList)
		{
			IOMPropertyParameterDictionary result = new IOMPropertyParameterDictionary();
			// The row id goes in first under IO_MODULE_ID. A column of that name in columnList
			// would overwrite it with the cell value.
			result["IO_MODULE_ID"] = iomParameterRow.Id.ToString();

			foreach (var tagName in columnList)
			{
				if ((iomParameterRow[tagName].Value == null) || (iomParameterRow[tagName].Value == DBNull.Value))
				{
					// Only a column whose ValueType is exactly System.String gets the empty
					// string. Every other type, including a double or DateTime column, gets the
					// boxed int 0.
					if (iomParameterRow[tagName].ValueType == Type.GetType("System.String"))
					{
						result[tagName] = string.Empty; //DBNullの場合、nullをテキストに記録できないので結果も空白にする。
					}
					else
					{
						result[tagName] = 0; //DBNullの場合、nullをテキストに記録できないので結果も0にする。
					}
				}
				else
				{
					result[tagName] = iomParameterRow[tagName].Value;
				}
			}

			return result;
		}

		/// <summary>
		/// 指定したディレクトリパスを確認し、ファイルシステムに存在しない場合はディレクトリを作成します。
		/// </summary>
		/// <param name="directoryPath">確認するディレクトリパス</param>
		private void CheckDirectory(string directoryPath)
		{
			if (!File.Exists(directoryPath))
			{
				Directory.CreateDirectory(directoryPath);
			}
		}

		private void DeleteFileIndex(DataSet srcDataSet)
		{
			// DataTableCollection.Remove(string) throws ArgumentException when the table is
			// missing, so the DataSet must contain the file index table, as one from
			// Convert2DataSet does.
			srcDataSet.Tables.Remove("ENG_IOM_FILEINDEX");

			// Runs after the index table is removed, so only module tables lose FILE_ID. Each of
			// them must have that column, or Remove throws ArgumentException.
			foreach (DataTable dt in srcDataSet.Tables)
			{
				dt.Columns.Remove("FILE_ID");
			}
		}

		private string GetIOModuleFromLoadedString(string loadedStr)
		{
			using (StringReader reader = new StringReader(loadedStr))
			{
				string result = null;
				string line = null;
				// Lines are scanned in order, and the first matching line wins.
				while ((line = reader.ReadLine()) != null)
				{
					// Splitting on every ':' keeps only the text between the first and second
					// colon, with no trimming. For example, '## IOM_TYPE:ABC' gives 'ABC', '##
					// IOM_TYPE: ABC' gives ' ABC' and '## IOM_TYPE:A:B' gives 'A'.
					string[] spritLine = line.Split(new Char[] { ':' });

					if (spritLine[0].Equals("## IOM_TYPE"))
					{
						result = spritLine[1];
						break;
					}
				}

				// A missing type line, or an empty value as in '## IOM_TYPE:', ends in
				// InvalidDataException.
				if (string.IsNullOrEmpty(result))
				{
					throw new Services.InvalidDataException(ErrorCodeDetailServerServiceEngineeredService.EngineeredIOMFileHandlerInvalidData, "IOM type is null or empty.");
				}

				return result;
			}
		}
	}
}
