/*
 * Holds one column's value of a tag parameter row together with its edit, rule and visibility
 * flags, and routes value writes through the container that owns the row. A write to Value first
 * builds a change event for the row's TagId and passes it to the container's Changing method. When
 * the container sets Cancel, the old value stays. Equality is by column name and value, plus the
 * three flags when both sides are tag cells.
 */
using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter
{
    /// <summary>
    /// A cell of a tag parameter row. Setting its value first asks the container (Changing),
    /// which cancels the change when the tag's file cannot be checked out.
    /// </summary>
    [DataContract]
    [KnownType(typeof(System.DBNull))]
    public class TagParameterCell : ITagParameterCell, ICellInternal
    {
        /// <summary>
        /// This field is not a data member, so it is null after data contract deserialization until
        /// SetContainerReaderWriter sets it. While it is null, the Value setter writes without
        /// calling Changing.
        /// </summary>
        private ITagParameterContainerReaderWriter containerReaderWriter;

        [DataMember(Name = "tagId")]
        private TagId tagId;

        [DataMember(Name = "value")]
        private object value;

        [DataMember(Name = "valueTypeName")]
        private string valueTypeName;

        /// <summary>
        /// Builds an empty cell for a named column: value null, editable, rule disabled and
        /// visible. The name must be a key of the container's ColumnInfoDic.
        /// </summary>
        internal TagParameterCell(ITagParameterContainerReaderWriter containerReaderWriter, TagId tagId, string columnName)
            : this(containerReaderWriter, tagId, containerReaderWriter.ColumnInfoDic[columnName], null, true, false, true)
        {
        }

        internal TagParameterCell(ITagParameterContainerReaderWriter containerReaderWriter, TagId tagId, ColumnInfo columnInfo,
            object value, bool isEditable, bool isRuleEnabled, bool isVisible)
        {
            if (columnInfo == null) { throw new ArgumentNullException("columnInfo"); }
            this.containerReaderWriter = containerReaderWriter;
            this.tagId = tagId;
            this.ColumnName = columnInfo.Name;
            // Only the type's full name is stored, so it survives serialization. ValueType turns
            // it back into a Type on each read.
            this.valueTypeName = columnInfo.DataType == null ? null : columnInfo.DataType.FullName;
            this.value = value;
            this.IsEditable = isEditable;
            this.IsRuleEnabled = isRuleEnabled;
            this.IsVisible = isVisible;
        }

        [DataMember]
        public string ColumnName { get; private set; }

        public Type ValueType
        {
            // Type.GetType with a name that has no assembly part returns null when the type is
            // found neither in the calling assembly nor in the core library.
            get { return this.valueTypeName == null ? null : Type.GetType(this.valueTypeName); }
        }

        public object Value
        {
            get { return this.value; }
            set
            {
                // With no container, or when the container does not notify, the value is set
                // without asking.
                if (this.containerReaderWriter != null && this.containerReaderWriter.CanNotifyCheckOut)
                {
                    var e = new TagParameterContainerChangeEventArg(this.tagId);
                    this.containerReaderWriter.Changing(this, e);
                    if (e.Cancel)
                    {
                        return;
                    }
                }
                this.value = value;
            }
        }

        [DataMember]
        public bool IsEditable { get; set; }

        [DataMember]
        public bool IsRuleEnabled { get; set; }

        [DataMember]
        public bool IsVisible { get; set; }

        internal void SetContainerReaderWriter(ITagParameterContainerReaderWriter readerWriter)
        {
            this.containerReaderWriter = readerWriter;
        }

        /// <summary>
        /// Writes the value field directly, so no Changing call is made. The flags are copied only
        /// when the source is a tag cell.
        /// </summary>
        public void CopyFrom(ICell other)
        {
            if (other == null) { throw new ArgumentNullException("other"); }
            this.value = other.Value;
            var tagCell = other as ITagParameterCell;
            if (tagCell != null)
            {
                this.IsEditable = tagCell.IsEditable;
                this.IsRuleEnabled = tagCell.IsRuleEnabled;
                this.IsVisible = tagCell.IsVisible;
            }
        }

        public bool Equals(ICell other)
        {
            return other != null && this.ColumnName == other.ColumnName && Equals(this.value, other.Value);
        }

        public bool Equals(ITagParameterCell other)
        {
            // A null other fails the ICell check first, so the flag reads are never reached.
            return this.Equals((ICell)other)
                && this.IsEditable == other.IsEditable
                && this.IsRuleEnabled == other.IsRuleEnabled
                && this.IsVisible == other.IsVisible;
        }

        public override bool Equals(object obj)
        {
            var tagCell = obj as ITagParameterCell;
            return tagCell != null ? this.Equals(tagCell) : this.Equals(obj as ICell);
        }

        public override int GetHashCode()
        {
            // Hashes by column name only. Equal cells always share a column name, so they hash
            // alike.
            return this.ColumnName.GetHashCode();
        }
    }
}
