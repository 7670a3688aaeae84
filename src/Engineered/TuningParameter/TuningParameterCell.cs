/*
 * Holds one column's value of a tuning parameter row, with the column name and value type taken
 * from its ColumnInfo. Value is a plain property, so writes and CopyFrom go straight through with
 * no container involved. Equality is by column name and value.
 */
using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TuningParameter
{
    /// <summary>
    /// A cell of a tuning parameter row; tuning parameters are read only, so the cell holds its
    /// value with no container to ask.
    /// </summary>
    [DataContract]
    [KnownType(typeof(System.DBNull))]
    public class TuningParameterCell : ICellInternal
    {
        [DataMember(Name = "valueTypeName")]
        private string valueTypeName;

        public TuningParameterCell(ColumnInfo columnInfo)
            : this(columnInfo, null)
        {
        }

        public TuningParameterCell(ColumnInfo columnInfo, object value)
        {
            if (columnInfo == null) { throw new ArgumentNullException("columnInfo"); }
            this.ColumnName = columnInfo.Name;
            // The type is kept by its full name so it survives serialization. ValueType turns it
            // back into a Type, or returns null when Type.GetType cannot find it.
            this.valueTypeName = columnInfo.DataType == null ? null : columnInfo.DataType.FullName;
            this.Value = value;
        }

        [DataMember]
        public string ColumnName { get; private set; }

        [DataMember]
        public object Value { get; set; }

        public Type ValueType
        {
            get { return this.valueTypeName == null ? null : Type.GetType(this.valueTypeName); }
        }

        /// <summary>
        /// Marked obsolete as an error, so code that uses it does not compile. It always returns
        /// false.
        /// </summary>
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
            this.Value = other.Value;
        }

        public bool Equals(ICell other)
        {
            return other != null && this.ColumnName == other.ColumnName && Equals(this.Value, other.Value);
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as ICell);
        }

        public override int GetHashCode()
        {
            // Hashes by column name only. Equals also requires the same column name, so equal
            // cells hash alike.
            return this.ColumnName.GetHashCode();
        }
    }
}
