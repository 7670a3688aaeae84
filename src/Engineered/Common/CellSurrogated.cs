using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
    /// <summary>
    /// Table cell identifier.
    /// The table on which the data value is to be stored is not limited to the hierarchical structure.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    [System.Runtime.Serialization.KnownType(typeof(System.DBNull))]
    public class CellSurrogated : ICellSurrogated
    {
        /// <summary>
        /// Column name.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string ColumnName { get; set; }

        /// <summary>
        /// Value to be put.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public object Value { get; set; }
        
        /// <summary>
        /// Constructs a <see cref="CellSurrogated"/>.
        /// </summary>
        /// <param name="columnName">Column name.</param>
        /// <param name="value">Value to be put.</param>
        public CellSurrogated(string columnName, object value)
        {
            // Both values are stored as given with no null check, so a null column name or a
            // DBNull value passes through; DBNull is declared as a known type so the data contract
            // serializer can carry it in Value.
            ColumnName = columnName;
            Value = value;
        }
    }
}
