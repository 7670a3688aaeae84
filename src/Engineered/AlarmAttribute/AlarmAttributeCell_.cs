/*
 * Holds one value of an alarm attribute row, keyed by the row's AlarmId and a column name whose
 * ColumnInfo, and so ValueType, comes from the container's ColumnInfoDic. When the container's
 * CanNotifyCheckOut is true, a write through Value first goes to the container's Changing
 * callback, and a cancelled event keeps the old value. CopyFrom writes without that callback. Two
 * cells are equal when column name and value are equal, while the hash uses the name alone.
 */
using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.AlarmAttribute
{
    /// <summary>
    /// A cell of an alarm attribute row. Setting its value first asks the container (Changing), which
    /// cancels the change when the alarm's file cannot be checked out.
    /// </summary>
    public class AlarmAttributeCell_ : ICellInternal
    {
        private readonly IAlarmAttributeContainerReaderWriter containerReaderWriter;
        private readonly AlarmId id;
        private readonly ColumnInfo columnInfo;
        private object value;

        internal AlarmAttributeCell_(IAlarmAttributeContainerReaderWriter containerReaderWriter, AlarmId id, string columnName)
            : this(containerReaderWriter, id, columnName, null)
        {
        }

        internal AlarmAttributeCell_(IAlarmAttributeContainerReaderWriter containerReaderWriter, AlarmId id, string columnName, object value)
        {
            if (containerReaderWriter == null) { throw new ArgumentNullException("containerReaderWriter"); }
            if (columnName == null) { throw new ArgumentNullException("columnName"); }
            this.containerReaderWriter = containerReaderWriter;
            this.id = id;
            // columnName has to be a key of the container's ColumnInfoDic; the name and its
            // ColumnInfo stay fixed for the cell's life.
            this.columnInfo = containerReaderWriter.ColumnInfoDic[columnName];
            this.ColumnName = columnName;
            this.value = value;
        }

        public string ColumnName { get; private set; }

        public Type ValueType
        {
            get { return this.columnInfo.DataType; }
        }

        public object Value
        {
            get { return this.value; }
            set
            {
                // With CanNotifyCheckOut false the value is stored with no notification and
                // nothing can refuse it.
                if (this.containerReaderWriter.CanNotifyCheckOut)
                {
                    var e = new AlarmAttributeContainerChangeEventArg(this.id);
                    this.containerReaderWriter.Changing(this, e);
                    if (e.Cancel)
                    {
                        return;
                    }
                }
                this.value = value;
            }
        }

        [Obsolete("This property will be removed.", true)]
        public bool IsRuleEnabled
        {
            get { return false; }
        }

        [Obsolete("This property will be removed.", false)]
        public bool IsEditable { get; set; }

        public void CopyFrom(ICell other)
        {
            if (other == null) { throw new ArgumentNullException("other"); }
            // No Changing call here, so a copied value is never cancelled.
            this.value = other.Value;
        }

        public bool Equals(ICell other)
        {
            return other != null && this.ColumnName == other.ColumnName && Equals(this.value, other.Value);
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as ICell);
        }

        public override int GetHashCode()
        {
            // Only the name is hashed: cells that are Equal always share it, and changing Value
            // does not change the hash of a cell already in a hash set.
            return this.ColumnName.GetHashCode();
        }
    }
}
