using System;
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
	/// <summary>
	/// This class collects database table and column constants of engineered files.
	/// </summary>
	public static class EngineeredRDBInfo
	{
		/// <summary>
		/// This member holds the ENG_FBP_FILEINDEX table name.
		/// </summary>
		public const string ModuleFileIndexTable = "ENG_FBP_FILEINDEX";
		/// <summary>
		/// This table supplies the path filter used by the filtered select below.
		/// </summary>
		public const string ENG_GLOBAL_PARAMS = "ENG_GLOBAL_PARAMS";
		public const string ENG_GBLPRM_PARAM = "PARAM";

		/// <summary>
		/// Holds the same text as ModuleFileIndexTable; both names are in use, so changing one
		/// value alone would make the constants disagree.
		/// </summary>
		public const string ENG_FBP_FILEINDEX = "ENG_FBP_FILEINDEX";
		public const string ENG_FBPFIX_FILE_ID = "FILE_ID";
		public const string ENG_FBPFIX_REPOSITORY_RELATIVE_PATH = "REPOSITORY_RELATIVE_PATH";
		public const string ENG_FBPFIX_CHANGE_SET_ID = "CHANGE_SET_ID";
		public const string ENG_FBPFIX_MODULE_ID = "MODULE_ID";
		public const string ENG_FBPFIX_FILE_TYPE = "FILE_TYPE";
		public const string ENG_FBPFIX_FILE_VERSION = "FILE_VERSION";

		/// <summary>
		/// {0} is filled in by string formatting, so the caller must pass a value that is valid SQL
		/// for the integer FILE_TYPE column.
		/// </summary>
		public const string COMMAND_SELECT_ENG_FBPFIX_ALL = "SELECT * FROM ENG_FBP_FILEINDEX WHERE FILE_TYPE = {0}";
		/// <summary>
		/// Only rows whose REPOSITORY_RELATIVE_PATH appears as a PARAM value in ENG_GLOBAL_PARAMS
		/// are returned; when that table is empty, the query returns no rows.
		/// </summary>
		public const string COMMAND_SELECT_ENG_FBPFIX_FILTER = "SELECT * FROM ENG_FBP_FILEINDEX WHERE FILE_TYPE = {0} AND REPOSITORY_RELATIVE_PATH IN (SELECT PARAM FROM ENG_GLOBAL_PARAMS)";

		/// <summary>
		/// This member holds the column meta-data of FBP_FILEINDEX table.
		/// </summary>
		public static IList<ColumnInfo> FbpFileIndexColumnList = new List<ColumnInfo>
		{
			new ColumnInfo(ENG_FBP_FILEINDEX_ColumnInfo.FileId.Name, ENG_FBP_FILEINDEX_ColumnInfo.FileId.DataType),
			new ColumnInfo(ENG_FBP_FILEINDEX_ColumnInfo.RepositoryRelativePath.Name, ENG_FBP_FILEINDEX_ColumnInfo.RepositoryRelativePath.DataType),
			new ColumnInfo(ENG_FBP_FILEINDEX_ColumnInfo.ChangeSetId.Name, ENG_FBP_FILEINDEX_ColumnInfo.ChangeSetId.DataType),
			new ColumnInfo(ENG_FBP_FILEINDEX_ColumnInfo.ModuleId.Name, ENG_FBP_FILEINDEX_ColumnInfo.ModuleId.DataType),
			new ColumnInfo(ENG_FBP_FILEINDEX_ColumnInfo.FileType.Name, ENG_FBP_FILEINDEX_ColumnInfo.FileType.DataType),
			new ColumnInfo(ENG_FBP_FILEINDEX_ColumnInfo.FileVersion.Name, ENG_FBP_FILEINDEX_ColumnInfo.FileVersion.DataType)
		};

		/// <summary>
		/// This member holds the constant value "IO_TAG".
		/// </summary>
		public static readonly string CLMNM_RULE_COMMON_IO_TAG = "IO_TAG";

		/// <summary>
		/// This member holds the constant value "IO_GROUP".
		/// </summary>
		public static readonly string CLMNM_RULE_COMMON_IO_GROUP = "IO_GROUP";

		/// <summary>
		/// This class holds the column meta-data.
		/// </summary>
		public static class Column
		{
			/// <summary>
			/// This member holds the <see cref="ColumnInfo"/> of "FILE_ID" column.
			/// </summary>
			public static readonly ColumnInfo FileId = new ColumnInfo("FILE_ID", typeof(string));

			/// <summary>
			/// This member holds the <see cref="ColumnInfo"/> of "MODULE_ID" column.
			/// </summary>
			public static readonly ColumnInfo ModuleId = new ColumnInfo("MODULE_ID", typeof(string));

			/// <summary>
			/// This member holds the <see cref="ColumnInfo"/> of "REPOSITORY_RELATIVE_PATH" column.
			/// </summary>
			public static readonly ColumnInfo RepositoryRelativePath = new ColumnInfo("REPOSITORY_RELATIVE_PATH", typeof(string));

			/// <summary>
			/// This member holds the <see cref="ColumnInfo"/> of "CHANGE_SET_ID" column.
			/// </summary>
			public static readonly ColumnInfo ChangeSetId = new ColumnInfo("CHANGE_SET_ID", typeof(long));

			/// <summary>
			/// This member holds the <see cref="ColumnInfo"/> of "FILE_TYPE" column.
			/// </summary>
			public static readonly ColumnInfo FileType = new ColumnInfo("FILE_TYPE", typeof(int));

			/// <summary>
			/// This member holds the <see cref="ColumnInfo"/> of "FILE_VERSION" column.
			/// </summary>
			public static readonly ColumnInfo FileVersion = new ColumnInfo("FILE_VERSION", typeof(string));
		}

		/// <summary>
		/// EngFbpFileIndexのカラム情報
		/// </summary>
		public static class ENG_FBP_FILEINDEX_ColumnInfo
		{
			/// <summary>
			/// FILE_ID
			/// </summary>
			public static readonly ColumnInfo FileId = new ColumnInfo("FILE_ID", Type.GetType("System.String"));

			/// <summary>
			/// REPOSITORY_RELATIVE_PATH
			/// </summary>
			public static readonly ColumnInfo RepositoryRelativePath = new ColumnInfo("REPOSITORY_RELATIVE_PATH", Type.GetType("System.String"));

			/// <summary>
			/// CHANGE_SET_ID
			/// </summary>
			public static readonly ColumnInfo ChangeSetId = new ColumnInfo("CHANGE_SET_ID", Type.GetType("System.Int64"));

			/// <summary>
			/// MODULE_ID
			/// </summary>
			public static readonly ColumnInfo ModuleId = new ColumnInfo("MODULE_ID", Type.GetType("System.String"));

			/// <summary>
			/// FILE_TYPE
			/// </summary>
			public static readonly ColumnInfo FileType = new ColumnInfo("FILE_TYPE", Type.GetType("System.Int32"));

			/// <summary>
			/// FILE_VERSION
			/// </summary>
			public static readonly ColumnInfo FileVersion = new ColumnInfo("FILE_VERSION", Type.GetType("System.String"));
		}
	}
}
