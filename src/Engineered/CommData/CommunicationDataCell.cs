/*
 * Holds one value of a communication data row, tied to the row, its CommunicationDataType and a
 * ColumnInfo passed in whole. The ColumnInfo's Name becomes ColumnName and its DataType becomes
 * ValueType. When the container's CanNotifyCheckOut is true, a write through Value first goes to
 * the container's ChangingValue callback, and a cancelled event keeps the old value. CopyFrom
 * bypasses that callback. Equality is by column name and value, and hashing is by name alone.
 */
using System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData
{
    /// <summary>
    /// A cell of a communication data row. Setting its value first asks the container (ChangingValue),
    /// which cancels the change when the row's file cannot be checked out.
    /// </summary>
    public class CommunicationDataCell : ICellInternal
    {
        private readonly ICommunicationDataContainerReaderWriter_ containerReaderWriter;
        private readonly CommunicationDataType type;
        private readonly IIORow row;
        private readonly ColumnInfo columnInfo;
        private object value;

        internal CommunicationDataCell(ICommunicationDataContainerReaderWriter_ containerReaderWriter, CommunicationDataType type, IIORow row, ColumnInfo columnInfo)
            : this(containerReaderWriter, type, row, columnInfo, null)
        {
        }

        internal CommunicationDataCell(ICommunicationDataContainerReaderWriter_ containerReaderWriter, CommunicationDataType type, IIORow row, ColumnInfo columnInfo, object value)
        {
            // The container, the row and the column info must be non-null; a null starting value
            // is allowed.
            if (containerReaderWriter == null) { throw new ArgumentNullException("containerReaderWriter"); }
            if (row == null) { throw new ArgumentNullException("row"); }
            if (columnInfo == null) { throw new ArgumentNullException("columnInfo"); }
            this.containerReaderWriter = containerReaderWriter;
            this.type = type;
            this.row = row;
            this.columnInfo = columnInfo;
            this.ColumnName = columnInfo.Name;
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
                // When CanNotifyCheckOut is false the value is stored at once and nothing can
                // refuse it.
                if (this.containerReaderWriter.CanNotifyCheckOut)
                {
                    // The row id is cast with as, so a row whose Id is not a CommunicationDataId
                    // reports a null id in the event.
                    var e = new CommunicationDataContainerChangeEventArg(this.type, this.row.Id as CommunicationDataId);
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
            // No ChangingValue call here, so a copied value cannot be cancelled.
            this.value = other.Value;
        }

        public bool Equals(ICell other)
        {
            // Values compare with object.Equals: a boxed int 5 equals another boxed int 5 but not
            // a boxed long 5; the hash below uses the name only.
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
