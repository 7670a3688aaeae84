using System;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter
{
    /// <summary>
    /// Tag Parameter Cell Surrogated.
    /// </summary>
    /// <seealso cref="ITagParameterCellSurrogated" />
    [DataContract]
    [KnownType( typeof( DBNull ) )]
    public class TagParameterCellSurrogated : ITagParameterCellSurrogated
    {
        /// <summary>Gets the name of the column.</summary>
        /// <value>The name of the column.</value>
        [DataMember]
        public string ColumnName
        {
            // Public setters let the serializer and callers change the flags after construction.
            get;
            set;
        }

        /// <summary>Gets the value.</summary>
        /// <value>The value.</value>
        [DataMember]
        public object Value
        {
            // A DBNull value can be sent over the wire because of the KnownType attribute on the
            // class.
            get;
            set;
        }

        /// <summary>Whether configurable.</summary>
        /// <value>is settable.</value>
        [DataMember]
        public bool IsEditable
        {
            get;
            set;
        }

        /// <summary>Gets the is rule enabled.</summary>
        /// <value>The is rule enabled.</value>
        [DataMember]
        public bool IsRuleEnabled
        {
            get;
            set;
        }

        /// <summary>Whether setable.</summary>
        /// <value>true if this instance is member visible; otherwise, false.</value>
        [DataMember]
        public bool IsVisible
        {
            get;
            set;
        }


        /// <summary>Initializes a new instance of the <see cref="TagParameterCellSurrogated" /> class.</summary>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="value">The value.</param>
        public TagParameterCellSurrogated( string columnName, object value ) : this( columnName, value, true, false, true )
        {
        }

        /// <summary>Initializes a new instance of the <see cref="TagParameterCellSurrogated" /> class.</summary>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="value">The value.</param>
        /// <param name="isEditable">Whether configurable</param>
        /// <param name="isRuleEnabled">if set to <c>true</c> [is null enabled].</param>
        /// <param name="isVisible">Whether setable.</param>
        public TagParameterCellSurrogated( string columnName, object value, bool isEditable, bool isRuleEnabled, bool isVisible )
        {
            ColumnName = columnName;
            Value = value;
            IsEditable = isEditable;
            IsRuleEnabled = isRuleEnabled;
            IsVisible = isVisible;
        }
    }
}
