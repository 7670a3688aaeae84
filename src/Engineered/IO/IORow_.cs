using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IO
{
    /// <summary>
    /// Class for I/O Data Row.
    /// </summary>
    public class IORow_ : IIORow, IRowInternal
    {
        /// <summary>
        /// Cell dictionary.
        /// </summary>
        private readonly Dictionary<string, ICell> cellDic;
        /// <summary>
        /// I/O container read and writer.
        /// </summary>
        private readonly IIOContainerReaderWriter containerReaderWriter;
        /// <summary>
        /// URP.
        /// </summary>
        private Urp stockedUrp;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="id">Row id.</param>
        /// <param name="containerReaderWriter">I/O container read and writer.</param>
        public IORow_(IOSignalId id, IIOContainerReaderWriter containerReaderWriter)
        {
            // The cast to GuidBase makes this a reference null test on the id, so an operator
            // defined on IOSignalId is not used here.
            if ((GuidBase)id == null)
            {
                throw new ArgumentNullException("id");
            }
            if (containerReaderWriter == null)
            {
                throw new ArgumentNullException("containerReaderWriter");
            }
            this.Id = id;
            this.containerReaderWriter = containerReaderWriter;
            // Cells are created lazily by the string indexer, so the dictionary starts empty and
            // only holds columns already touched.
            this.cellDic = new Dictionary<string, ICell>();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="id">Row id.</param>
        /// <param name="urp">URP.</param>
        /// <param name="containerReaderWriter">I/O container read and writer.</param>
        public IORow_(IOSignalId id, Urp urp, IIOContainerReaderWriter containerReaderWriter)
            : this(id, containerReaderWriter)
        {
            if (urp == null)
            {
                throw new ArgumentNullException("urp");
            }
            // Setting the field directly skips the check-out notification that the Urp setter
            // raises.
            this.stockedUrp = urp;
        }

        /// <summary>
        /// Row id.
        /// </summary>
        public IOSignalId Id { get; private set; }

        /// <summary>
        /// URP.
        /// </summary>
        public Urp Urp
        {
            get
            {
                return this.stockedUrp;
            }
            set
            {
                // When the container can notify, listeners may cancel the change and the stored
                // URP is then left as it was.
                if (containerReaderWriter.CanNotifyCheckOut)
                {
                    var eventArg = new IOContainerChangeEventArg(this.Id);
                    this.containerReaderWriter.ChangingUrp(this, value, eventArg);
                    if (eventArg.Cancel)
                    {
                        return;
                    }
                }
                this.stockedUrp = value;
            }
        }

        /// <summary>
        /// Cell
        /// </summary>
        /// <param name="i">Index</param>
        /// <returns>Cell</returns>
        public ICell this[int i]
        {
            // Position follows the dictionary's enumeration order, which is the order cells were
            // first created or set, not column order; an index at or past the cell count throws.
            get { return this.cellDic.Values.ElementAt(i); }
        }

        /// <summary>
        /// Cell
        /// </summary>
        /// <param name="columnName">Column name.</param>
        /// <returns>Cell.</returns>
        public ICell this[string columnName]
        {
            get
            {
                if (columnName == null)
                {
                    throw new ArgumentNullException("columnName");
                }

                // Only columns known to the container are accepted, even when a cell for the name
                // was set earlier.
                if (!containerReaderWriter.ColumnInfoDic.ContainsKey(columnName))
                {
                    throw new KeyNotFoundException(
                        ErrorCodeDetailServerServiceEngineeredService.EngineeredIOCollectionKeyNotFound,
                        "Column not found");
                }

                if (!cellDic.ContainsKey(columnName))
                {
                    var columnInfo = containerReaderWriter.ColumnInfoDic[columnName];

                    // A column with no capitals setting gets an upper-case cell only if the
                    // container says its value is in capitals, else a plain cell. A column with a
                    // capitals setting gets the case-insensitive cell, which fills that column.
                    if (columnInfo.ColumnInCapitals == null)
                    {
                        if (containerReaderWriter.IsValueInCapitals(columnInfo))
                        {
                            this.cellDic.Add(columnName, new IOCellInCapitals(containerReaderWriter, this, columnName));
                        }
                        else
                        {
                            this.cellDic.Add(columnName, new IOCell_(containerReaderWriter, this, columnName));
                        }
                    }
                    else
                    {
                        this.cellDic.Add(columnName, new IOCellCaseInsensitive(containerReaderWriter, this, columnName));
                    }
                }

                // Repeated reads of one column return the same cell object.
                return this.cellDic[columnName];
            }

            set
            {
                if (!containerReaderWriter.ColumnInfoDic.ContainsKey(columnName))
                {
                    throw new KeyNotFoundException(
                        ErrorCodeDetailServerServiceEngineeredService.EngineeredIOCollectionKeyNotFound,
                        "Column not found");
                }

                // Setting replaces any cached cell for the column; a null column name throws from
                // the dictionary lookup.
                this.cellDic[columnName] = value;
            }
        }

        /// <summary>
        /// Is existing.
        /// </summary>
        /// <param name="columnName">Column name.</param>
        /// <returns>Is Existing.</returns>
        public bool IsExisting(string columnName)
        {
            // This reports only cells already created or set, not every column the container
            // knows.
            return this.cellDic.ContainsKey(columnName);
        }

        /// <summary>
        /// Get column count.
        /// </summary>
        /// <returns>Column count.</returns>
        public int GetColumnCount()
        {
            // The count covers created cells only, so it can be lower than the container's column
            // count.
            return this.cellDic.Keys.Count;
        }

        /// <summary>
        /// Get key of cell.
        /// </summary>
        /// <returns>Key of row.</returns>
        public object GetRowKey()
        {
            // The row id is the key, so two rows with equal ids share a key.
            return this.Id;
        }

        /// <summary>
        /// Cell dictionary.
        /// </summary>
        public IDictionary<string, ICell> CellDic
        {
            get
            {
                return this.cellDic;
            }
        }

        /// <summary>
        /// Get enumerator.
        /// </summary>
        /// <returns>Enumerator.</returns>
        public IEnumerator<ICell> GetEnumerator()
        {
            foreach (var cell in this.cellDic.Values)
            {
                yield return cell;
            }
        }

        /// <summary>
        /// Get enumerator.
        /// </summary>
        /// <returns>Enumerator.</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        public void CopyFrom(IRow other)
        {
        }
    }
}
