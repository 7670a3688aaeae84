/*
 * Looks up rows in a file-index DataTable that maps repository-relative paths to file IDs, and
 * checks rows by primary key. The path and ID lookups build DataTable.Select filter strings and
 * take the first matching row. Each value is quoted, and EscapeFilterValue doubles any single
 * quote inside it. GetFileRowByRelativePath chains the path-to-ID lookup with a primary-key Find.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Data;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
    public static class DBDataSetHelper
    {
        /// <summary>
        /// Returns an empty string for a null path and null when no row matches. Otherwise it
        /// returns the first match's file ID, upper-cased with the current culture.
        /// </summary>
        public static string ConvertRelativePathToFileID(DataTable fileIndexTable, string relativePath)
        {
            if (fileIndexTable == null)
            {
                throw new ArgumentNullException("System bug");
            }

            if (relativePath == null)
            {
                return string.Empty;
            }

            // For the path a'b the filter compares the path column with 'a''b', so the quote stays
            // inside the literal.
            var row = fileIndexTable.Select(
                string.Format("{0}='{1}'", EngineeredRDBInfo.Column.RepositoryRelativePath.Name, EscapeFilterValue(relativePath)));
            if (row.Count() == 0)
            {
                return null;
            }
            else
            {
                return row.First()[EngineeredRDBInfo.Column.FileId.Name].ToString().ToUpper();
            }
        }

        /// <summary>
        /// Gives the same empty-or-null results as ConvertRelativePathToFileID, but returns the
        /// path as stored, with no case change.
        /// </summary>
        public static string ConvertFileIDToRelativePath(DataTable fileIndexTable, string fileId)
        {
            if (fileIndexTable == null)
            {
                throw new ArgumentNullException("System bug");
            }

            if (fileId == null) { return string.Empty; }

            var row = fileIndexTable.Select(
              string.Format("{0}='{1}'", EngineeredRDBInfo.Column.FileId.Name, EscapeFilterValue(fileId)));
            if (row.Count() == 0)
            {
                return null;
            }
            else
            {
                return row.First()[EngineeredRDBInfo.Column.RepositoryRelativePath.Name].ToString();
            }
        }

        public static bool IsExistFile(DataTable fileIndexTable, string relativePath)
        {
            if (fileIndexTable == null)
            {
                throw new ArgumentNullException("System bug");
            }

            if (relativePath == null) { return false; }

            var row = fileIndexTable.Select(
              string.Format("{0}='{1}'", EngineeredRDBInfo.Column.RepositoryRelativePath.Name, EscapeFilterValue(relativePath)));
            if (row.Count() > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Unlike the converters, this throws on a null path. Rows.Find needs a primary key on the
        /// table and matches the upper-cased file ID against that key.
        /// </summary>
        public static DataRow GetFileRowByRelativePath(DataTable fileIndexTable, string relativePath)
        {
            if (fileIndexTable == null || relativePath == null)
            {
                throw new ArgumentNullException("System bug");
            }

            var fileId = ConvertRelativePathToFileID(fileIndexTable, relativePath);
            return fileIndexTable.Rows.Find(fileId);
        }

        public static bool IsNotExistingRowInTableByPrimaryKey(DataTable table, Object key)
        {
            return !table.Rows.Contains(key);
        }

        /// <summary>
        /// A null file ID escapes to null, which string.Format renders as empty, so the filter then
        /// matches rows whose file ID is an empty string.
        /// </summary>
        public static DataRow[] GetRowsWithFileId(DataTable table, string fileId)
        {
            return table.Select(
              string.Format(CultureInfo.InvariantCulture, "{0}='{1}'", EngineeredRDBInfo.Column.FileId.Name, EscapeFilterValue(fileId)));
        }

        private static string EscapeFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
