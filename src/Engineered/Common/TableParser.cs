/*
 * Reads DataRow states in ADO.NET tables: it lists key values of newly added rows, net of
 * deletions, and selects the live rows that belong to one file id.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
    /// <summary>
    /// This class is parse table.
    /// </summary>
    public class TableParser
    {
        public IList<IList<object>> GetPrimaryKeyListForAddedRow(DataTable table, string keyColumn)
        {
            // A key is treated as deleted if any deleted row held it. It is removed if it was
            // already counted and ignored if it appears later. Each remaining key is returned as a
            // one-element list holding its string form.
            var newPkList = new HashSet<string>();
            var deletedPkList = new HashSet<string>();
            foreach (var row in GetSpecifiedStatusRows(table, DataViewRowState.Added | DataViewRowState.Deleted))
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    // Deleted rows expose only their Original version, so reading the current
                    // value here would throw.
                    var originalKey = row[keyColumn, DataRowVersion.Original].ToString();
                    deletedPkList.Add(originalKey);
                    newPkList.Remove(originalKey);
                }
                else
                {
                    var key = row[keyColumn].ToString();
                    if (!deletedPkList.Contains(key))
                    {
                        newPkList.Add(key);
                    }
                }
            }

            IList<IList<object>> returnPkList = new List<IList<object>>();
            foreach (var key in newPkList)
            {
                returnPkList.Add(new List<object>() { key });
            }
            return returnPkList;
        }

        public IEnumerable<DataRow> GetSpecifiedFileIdRows(DataTable table, string fileId)
        {
            return table.AsEnumerable().Where(row => {
                // Deleted rows are excluded before the field is read, because reading a deleted
                // row's current value throws; the file id is matched by exact string equality.
                if (row.RowState != DataRowState.Deleted &&
                    row[EngineeredRDBInfo.Column.FileId.Name].ToString().Equals(fileId))
                {
                    return true;
                }
                return false;
            });
        }

        private IEnumerable<DataRow> GetSpecifiedStatusRows(DataTable table, DataViewRowState rowStatus)
        {
            // A null filter and a null sort return every row in the requested states, in the
            // table's default order.
            var rows = table.Select(null, null, rowStatus);
            return rows;
        }

    }
}
