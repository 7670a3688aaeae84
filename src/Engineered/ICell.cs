/*
 * A named cell whose value has a runtime type, and which can be compared with other cells through
 * IEquatable.
 */
using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
    public interface ICell : IEquatable<ICell>
    {
        #region プロパティ

        /// <summary>
        /// Obsolete with error set to true, so any use fails to compile.
        /// </summary>
        [Obsolete("This property will be removed.", true)]
        bool IsRuleEnabled       { get; }

        /// <summary>
        /// Obsolete with error set to false, so uses still compile but give a warning.
        /// </summary>
        [Obsolete("This property will be removed.", false)]
        bool IsEditable          { get; set; }

        string ColumnName { get; }
        object Value { get; set; }

        Type ValueType { get; }

        #endregion
    }
}
