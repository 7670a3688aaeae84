/*
 * Represents one serializable cell of a generic-name grid, pairing a column with a value and flags
 * for editing, rule use and visibility; the column name is derived from the column and is not
 * itself serialized.
 */
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.GenericName
{
    [DataContract]
    [KnownType(typeof(System.DBNull))]
    public class GenericNameCellSurrogated : ICellSurrogated
    {
        public string ColumnName
        {
            // Yields an empty string when no column is set.
            get {
                if (this.GenericNameColumn != null) {
                    return this.GenericNameColumn.ToString();
                }
                return string.Empty;
            }
        }

        [DataMember]
        public object Value { get; set; }

        [DataMember]
        public bool IsEditable { get; set; }

        [DataMember]
        public bool IsRuleEnabled { get; set; }

        [DataMember]
        public bool IsVisible { get; set; }

        [DataMember]
        public GenericNameColumn GenericNameColumn { get; set; }

        /// <summary>
        /// Defaults to editable, rules disabled and visible.
        /// </summary>
        public GenericNameCellSurrogated(GenericNameColumn column, object value)
            : this(column, value, true, false, true) { }

        public GenericNameCellSurrogated(
            GenericNameColumn column, object value, bool isEditable, bool isRuleEnabled, bool isVisible)
        {
            this.GenericNameColumn = column;
            this.Value = value;
            this.IsEditable = isEditable;
            this.IsRuleEnabled = isRuleEnabled;
            this.IsVisible = isVisible;
        }
    }
}
