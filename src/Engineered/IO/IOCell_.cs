/*
 * Holds one value of an IO row, with its type read from the column information the container
 * keeps. Writing Value can consult the container first, passing this cell and the row id, and
 * keeps the old value when the container cancels. CopyFrom writes the stored value directly and so
 * skips that step.
 */
using System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IO
{
    /// <summary>
    /// A cell of an IO row. Its type comes from the container's column information. Setting its
    /// value first asks the container (ChangingValue), which may refuse the change by cancelling it
    /// when the row's file cannot be checked out.
    /// </summary>
    public class IOCell_ : ICellInternal
    {
        protected readonly IIOContainerReaderWriter containerReaderWriter;
        protected readonly IIORow row;
        protected readonly ColumnInfo columnInfo;
        private object value;

        /// <summary>
        /// Starts with no value and looks up the column's information in the container's dictionary
        /// by name, so the name must have an entry there.
        /// </summary>
        internal IOCell_(IIOContainerReaderWriter containerReaderWriter, IIORow row, string columnName)
            : this(containerReaderWriter, row, columnName, null, containerReaderWriter.ColumnInfoDic[columnName])
        {
        }

        internal IOCell_(IIOContainerReaderWriter containerReaderWriter, IIORow row, string columnName, object value, ColumnInfo columnInfo)
        {
            if (containerReaderWriter == null) { throw new ArgumentNullException("containerReaderWriter"); }
            if (row == null) { throw new ArgumentNullException("row"); }
            if (columnName == null) { throw new ArgumentNullException("columnName"); }
            if (columnInfo == null) { throw new ArgumentNullException("columnInfo"); }
            this.containerReaderWriter = containerReaderWriter;
            this.row = row;
            this.ColumnName = columnName;
            this.columnInfo = columnInfo;
            this.value = value;
        }

        public string ColumnName { get; private set; }

        public Type ValueType
        {
            get { return this.columnInfo.DataType; }
        }

        public virtual object Value
        {
            get { return this.value; }
            set
            {
                // When CanNotifyCheckOut is false the value is written without asking the
                // container.
                if (this.containerReaderWriter.CanNotifyCheckOut)
                {
                    var e = new IOContainerChangeEventArg(this.row.Id);
                    this.containerReaderWriter.ChangingValue(this, e);
                    // A cancelled change returns here, keeping the previous value.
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
            // Always false; it is marked as an error for any code that still uses it.
            get { return false; }
        }

        [Obsolete("This property will be removed.", false)]
        public bool IsEditable { get; set; }

        public void CopyFrom(ICell other)
        {
            if (other == null) { throw new ArgumentNullException("other"); }
            this.value = other.Value;
        }

        public bool Equals(ICell other)
        {
            // Values are compared with static object.Equals, so two null values match; cells of
            // the same column with equal values are equal whatever their concrete type.
            return other != null && this.ColumnName == other.ColumnName && Equals(this.value, other.Value);
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as ICell);
        }

        public override int GetHashCode()
        {
            return this.ColumnName.GetHashCode();
        }
    }
}
