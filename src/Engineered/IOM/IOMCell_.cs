/*
 * Holds one value of an IO module row, typed by the container's column information. A write to
 * Value may first go to the container's ChangingValue with this cell and the row id, and is
 * dropped if the container cancels it. CopyFrom, by contrast, sets the stored value directly.
 */
using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IOM
{
    /// <summary>
    /// A cell of an IO module row. Setting its value first asks the container (ChangingValue), which
    /// cancels the change when the row's file cannot be checked out.
    /// </summary>
    public class IOMCell_ : ICellInternal
    {
        private readonly IIOMContainerReaderWriter containerReaderWriter;
        private readonly IIOMRow row;
        private readonly ColumnInfo columnInfo;
        private object value;

        /// <summary>
        /// The value starts null, and the column information is found in the container's dictionary
        /// under the column name.
        /// </summary>
        internal IOMCell_(IIOMContainerReaderWriter containerReaderWriter, IIOMRow row, string columnName)
            : this(containerReaderWriter, row, columnName, null, containerReaderWriter.ColumnInfoDic[columnName])
        {
        }

        internal IOMCell_(IIOMContainerReaderWriter containerReaderWriter, IIOMRow row, string columnName, object value, ColumnInfo columnInfo)
        {
            if (containerReaderWriter == null) { throw new ArgumentNullException("containerReaderWriter"); }
            if (row == null) { throw new ArgumentNullException("row"); }
            if (columnInfo == null) { throw new ArgumentNullException("columnInfo"); }
            this.containerReaderWriter = containerReaderWriter;
            this.row = row;
            this.columnInfo = columnInfo;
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
                // Only a container with CanNotifyCheckOut set is asked; otherwise the write goes
                // through at once.
                if (this.containerReaderWriter.CanNotifyCheckOut)
                {
                    var e = new IOMContainerChangeEventArg(this.row.Id);
                    this.containerReaderWriter.ChangingValue(this, e);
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
            // Only the value is copied, and the container is not asked.
            this.value = other.Value;
        }

        public bool Equals(ICell other)
        {
            // Matches any ICell with the same column name and an equal value; null values compare
            // equal.
            return other != null && this.ColumnName == other.ColumnName && Equals(this.value, other.Value);
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as ICell);
        }

        public override int GetHashCode()
        {
            // Hashing by column name alone agrees with Equals, since equal cells share that name.
            return this.ColumnName.GetHashCode();
        }
    }
}
