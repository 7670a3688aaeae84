/*
 * Holds one generic name value for a row, keyed by a GenericNameColumn, together with editable,
 * rule and visible flags. A cell is built either fresh from a column, with editable and visible
 * set and no value, or from a surrogate that restores every field. CopyFrom and the Equals
 * overloads carry over or compare the value, and the three flags too when the other side is also a
 * generic name cell.
 */
using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.GenericName
{
    /// <summary>
    /// A generic name cell of a tag's row, keyed by its <see cref="GenericNameColumn"/>. The row
    /// asks the container before cells are added or deleted; the cell itself holds its value.
    /// </summary>
    public class GenericNameCell : IGenericNameCell, ICellInternal
    {
        private readonly IGenericNameContainerReaderWriter containerReaderWriter;

        internal GenericNameCell(IGenericNameContainerReaderWriter containerReaderWriter, GenericNameColumn column)
        {
            // The surrogate constructor chains to this one, so it rejects a surrogate that has no
            // column in the same way.
            if (column == null) { throw new ArgumentNullException("column"); }
            this.containerReaderWriter = containerReaderWriter;
            this.GenericNameColumn = column;
            this.IsEditable = true;
            this.IsVisible = true;
        }

        internal GenericNameCell(IGenericNameContainerReaderWriter containerReaderWriter, GenericNameCellSurrogated cellSurrogated)
            : this(containerReaderWriter, cellSurrogated.GenericNameColumn)
        {
            this.Value = cellSurrogated.Value;
            this.IsEditable = cellSurrogated.IsEditable;
            this.IsRuleEnable = cellSurrogated.IsRuleEnabled;
            this.IsVisible = cellSurrogated.IsVisible;
        }

        public GenericNameColumn GenericNameColumn { get; private set; }

        public string ColumnName
        {
            // The cell's key within its row is the column's text form; for data index 3, sub id
            // "A" and element 0 it ends in ":3:A:0".
            get { return this.GenericNameColumn.ToString(); }
        }

        public object Value { get; set; }

        public Type ValueType
        {
            // A cell with no value reports object; one holding 5 reports Int32.
            get { return this.Value == null ? typeof(object) : this.Value.GetType(); }
        }

        public bool IsEditable { get; set; }

        public bool IsRuleEnable { get; set; }

        public bool IsVisible { get; set; }

        /// <summary>
        /// Marked as an error, so any code that still names it fails to compile; it only returns
        /// IsRuleEnable.
        /// </summary>
        [Obsolete("This property will be removed.", true)]
        public bool IsRuleEnabled
        {
            get { return this.IsRuleEnable; }
        }

        public void CopyFrom(ICell other)
        {
            if (other == null) { throw new ArgumentNullException("other"); }
            this.Value = other.Value;
            // Only another generic name cell has the flags, so any other cell type passes on just
            // its value.
            var genericNameCell = other as IGenericNameCell;
            if (genericNameCell != null)
            {
                this.IsEditable = genericNameCell.IsEditable;
                this.IsRuleEnable = genericNameCell.IsRuleEnable;
                this.IsVisible = genericNameCell.IsVisible;
            }
        }

        public bool Equals(ICell other)
        {
            return other != null && this.ColumnName == other.ColumnName && Equals(this.Value, other.Value);
        }

        public bool Equals(IGenericNameCell other)
        {
            return this.Equals((ICell)other)
                && this.IsEditable == other.IsEditable
                && this.IsRuleEnable == other.IsRuleEnable
                && this.IsVisible == other.IsVisible;
        }

        public override bool Equals(object obj)
        {
            var genericNameCell = obj as IGenericNameCell;
            return genericNameCell != null ? this.Equals(genericNameCell) : this.Equals(obj as ICell);
        }

        /// <summary>
        /// Hashes only the column key; cells that compare equal share the column name, so they hash
        /// alike.
        /// </summary>
        public override int GetHashCode()
        {
            return this.ColumnName.GetHashCode();
        }
    }
}
