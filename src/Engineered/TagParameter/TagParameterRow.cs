/*
 * Holds one tag's parameter cells keyed by column name, together with the tag id, its application
 * module and a tag type, and serializes them through data contracts. The string indexer creates
 * cells lazily. It also adds any unknown column name to the shared reader/writer's column table,
 * so even a read changes that shared state. Cells made here share the row's reader/writer.
 * SetContainerReaderWriter repoints the row and each TagParameterCell it holds, which matters
 * after deserialization because that field is not a data member.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter
{
    /// <summary>
    /// KnownType lets the data contract serializer handle TagParameterCell instances stored behind
    /// ICell values in cellDic.
    /// </summary>
    [KnownType(typeof(TagParameterCell))]
    [DataContract]
    public class TagParameterRow : ITagParameterRow
    {
        /// <summary>
        /// Keyed by column name, and filled through the string indexer. Positional access reads
        /// Values in the dictionary's enumeration order.
        /// </summary>
        [DataMember(Name = "cellDic")]
        private Dictionary<string, ICell> cellDic;

        /// <summary>
        /// Not marked DataMember, so it is null after data contract deserialization until
        /// SetContainerReaderWriter assigns it.
        /// </summary>
        private ITagParameterContainerReaderWriter containerReaderWriter;

        /// <summary>
        /// The two-argument constructor sets this to BasicSubordinateTag; TagParameterRowCreator
        /// later overwrites it from the CHX tag type cell.
        /// </summary>
        [DataMember(Name="chronusTagType")]
        Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums.ChronusTagType chronusTagType;

        [DataMember]
        public TagId Id { get; private set; }

        public Urp Urp
        {
            get
            {
                return Id.Urp;
            }
        }

        [DataMember]
        public ApplicationModuleId ApplicationModuleId { get; private set; }

        /// <summary>
        /// Explicit IRow version that returns the raw ICell, unlike the public int indexer, which
        /// casts to ITagParameterCell.
        /// </summary>
        ICell IRow.this[int i]
        {
            get
            {
                // ElementAt walks the values on every call, so index i costs O(i), and an index
                // outside 0..count-1 throws.
                return cellDic.Values.ElementAt(i);
            }
        }

        /// <summary>
        /// Delegates to the public string indexer, so IRow callers also trigger lazy cell creation
        /// and column registration.
        /// </summary>
        ICell IRow.this[string columnName]
        {
            get
            {
                return this[columnName];
            }
        }

        /// <summary>
        /// Returns the field itself, so edits made through this property change the row directly.
        /// </summary>
        public IDictionary<string, ICell> CellDic
        {
            get { return this.cellDic; }
        }

        /// <summary>
        /// NULLに異常チェック表示を行わないコンストラクタ
        /// </summary>
        /// <param name="id"></param>
        /// <param name="containerReaderWriter"></param>
        public TagParameterRow(TagId id, ITagParameterContainerReaderWriter containerReaderWriter) : this(id, containerReaderWriter, ChronusTagType.BasicSubordinateTag)
        {
        }

        /// <summary>
        /// チェックのための情報を付加して行を作成する
        /// </summary>
        /// <param name="id"></param>
        /// <param name="containerReaderWriter"></param>
        /// <param name="_chronusTagType"></param>
        public TagParameterRow(TagId id, ITagParameterContainerReaderWriter containerReaderWriter,ChronusTagType _chronusTagType)
        {
            // The checks run in this order: null id, then the path kind, then a null
            // reader/writer. The id's Urp must parse to an application module's control-logic
            // file.
            if (id == null)
            {
                throw new System.ArgumentNullException("id");
            }
            Rpr rpr = new Rpr(id.Urp);
            if (rpr.ModuleType != ModuleTypeInternal.Application || rpr.FileType != FileType.ControlLogic)
            {
                throw new System.ArgumentException("Invalid path is specified.", "id");
            }
            if (containerReaderWriter == null)
            {
                throw new System.ArgumentNullException("containerReaderWriter");
            }
            this.Id = id;
            // The 'as' cast yields null instead of throwing if PathParser returns a module id of
            // another type.
            this.ApplicationModuleId = PathParser.GetModuleId(rpr) as ApplicationModuleId;
            this.containerReaderWriter = containerReaderWriter;
            this.cellDic = new Dictionary<string, ICell>();

            this.chronusTagType = _chronusTagType;
        }

        public bool IsExisting(string columnName)
        {
            return cellDic.ContainsKey(columnName);
        }

        public int GetColumnCount()
        {
            return this.cellDic.Keys.Count;
        }

        public object GetRowKey()
        {
            return this.Id;
        }

        // IEnumerableだとIEnumerable<ICell>を返すことはできない。継承元はIEnemurable。
        public IEnumerator<ITagParameterCell> GetEnumerator()
        {
            // Yields cells in dictionary order and casts each one; a stored ICell that is not an
            // ITagParameterCell throws when it is reached.
            foreach (var item in this.cellDic.Values)
            {
                yield return (ITagParameterCell)item;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        public ITagParameterCell this[int i]
        {
            get
            {
                return (ITagParameterCell)this.cellDic.Values.ElementAt(i);
            }
        }

        public ITagParameterCell this[string columnName]
        {
            get
            {
                // An unknown column is registered with type object before the cell is returned, so
                // a plain read adds the column to the shared table.
                if (!containerReaderWriter.ColumnInfoDic.ContainsKey(columnName))
                {
                    containerReaderWriter.ColumnInfoDic.Add(columnName, new ColumnInfo(columnName, typeof(object)));
                }

                ICell cell;
                // A missing cell is created and stored, so repeated reads return the same
                // instance, and IsExisting turns true after any read of that name.
                if (!this.cellDic.TryGetValue(columnName, out cell))
                {
                    cell = new TagParameterCell(this.containerReaderWriter, this.Id, columnName);
                    this.cellDic.Add(columnName, cell);
                }
                return (ITagParameterCell)cell;
            }
            set
            {
                // Adds or replaces the cell without touching the reader/writer's column table. The
                // row creator's SetCells registers the column's type before it assigns.
                this.cellDic[columnName] = value;
            }
        }

        public ChronusTagType ChronusTagType
        {
            get
            {
                return this.chronusTagType;
            }
            // Internal so the row creator can apply the parsed tag type after construction.
            internal set
            {
                this.chronusTagType = value;
            }
        }



        /// <summary>
        /// Updates the row's own field first and then each stored TagParameterCell. OfType leaves
        /// cells of other ICell types untouched.
        /// </summary>
        internal void SetContainerReaderWriter(ITagParameterContainerReaderWriter readerWriter)
        {
            this.containerReaderWriter = readerWriter;
            foreach (var cell in this.cellDic.Values.OfType<TagParameterCell>())
            {
                cell.SetContainerReaderWriter(readerWriter);
            }
        }

        public void CopyFrom(IRow other)
        {
        }
    }
}
