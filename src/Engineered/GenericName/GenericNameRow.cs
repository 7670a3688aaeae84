/*
 * Represents one tag's generic-name record as a set of cells keyed by column, checked at
 * construction to belong to an Application module's ControlLogic path. Each public change made
 * through this class first calls the container's Changing with the row's Id, before any state is
 * altered. Those changes are setting ApplicationTagName or ApplicationTagComment, AddCell(column)
 * and DeleteCell. Construction, AddCell(cell), CopyFrom and writes through CellDic skip that
 * notification. Typed access by GenericNameColumn and untyped access by column name share one
 * dictionary.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.GenericName
{
    public class GenericNameRow : IGenericNameRow, IRowInternal
    {
        /// <summary>
        /// Keys are column.ToString(), so a name passed to the string indexer or IsExisting(string)
        /// must equal that text to find the same cell.
        /// </summary>
        private readonly Dictionary<string, ICell> internalCellDic;
        private IGenericNameContainerReaderWriter containerReaderWriter;

        #region ApplicationモジュールのAI、DIタグであれば設定。 それ以外ならNULL

        /// <summary>
        /// 永続先の情報を取得・設定する
        /// </summary>
        public ApplicationModuleId ApplicationModuleId { get; private set; }

        /// <summary>
        /// 永続先の情報を取得する
        /// Application モジュール上の同タグ名タグ名
        /// 内部フォーマット形式
        /// </summary>
        /// <remarks>ApplicationモジュールのタグとID及び名称が同じであるiCS Project Standard上のタグのタグ名は先頭3バイトが大文字文字列のモジュールNO．（ASCII）をもつ．</remarks>
        public string ApplicationTagName
        {
            get
            {
                return this.apmTagName;
            }
            set
            {
                // The name is validated before Changing is raised, so a null or empty value throws
                // without notifying the container.
                ArgumentChecker.CheckNullOrEmpty(value, "ApplicationTagName");
                NotifyOnChaneingToContainer();

                this.apmTagName = value;
            }
        }
        private string apmTagName;

        /// <summary>
        /// 永続先の情報を取得する
        /// Application モジュール上の同タグ名タグ名
        /// 内部フォーマット形式
        /// </summary>
        public string ApplicationTagComment
        {
            get
            {
                return this.apmTagComment;
            }
            set
            {
                // Unlike the name, the comment accepts null or empty; the container is notified
                // before the new value is stored.
                NotifyOnChaneingToContainer();

                this.apmTagComment = value;
            }
        }
        private string apmTagComment;

        #endregion

        /// <summary>
        /// 汎用名称アスペクトレコードを作成する
        /// </summary>
        /// <param name="containerReaderWriter"></param>
        /// <param name="tagId"></param>
        /// <param name="tagName"></param>
        /// <param name="tagComment"></param>
        public GenericNameRow(IGenericNameContainerReaderWriter containerReaderWriter, TagId tagId, string tagName, string tagComment)
            : this(containerReaderWriter, tagId, GetApplicationModuleId(tagId.Urp), tagName, tagComment)
        {
        }

        /// <summary>
        /// 汎用名称アスペクトレコードを作成する
        /// </summary>
        /// <param name="containerReaderWriter"></param>
        /// <param name="tagId"></param>
        /// <param name="rowSurrogated"></param>        
        public GenericNameRow(IGenericNameContainerReaderWriter containerReaderWriter, TagId tagId, GenericNameRowSurrogated rowSurrogated)
            : this(containerReaderWriter, tagId, rowSurrogated.ApplicationModuleId, rowSurrogated.ApplicationTagName, rowSurrogated.ApplicationTagComment)
        {
        }

        /// <summary>
        /// 汎用名称アスペクトレコードを作成する
        /// </summary>
        /// <param name="containerReaderWriter"></param>
        /// <param name="tagId"></param>
        /// <param name="apmId"></param>
        /// <param name="apmTagName"></param>
        /// <param name="apmTagComment"></param>
        public GenericNameRow(IGenericNameContainerReaderWriter containerReaderWriter, TagId tagId, ApplicationModuleId apmId, string apmTagName, string apmTagComment)
        {
            // The tag's Urp is read right after this check, so a null tagId must be rejected here
            // first.
            ArgumentChecker.CheckNull(containerReaderWriter, "containerReaderWriter");
            ArgumentChecker.CheckNull(tagId, "tagId");
            
            this.containerReaderWriter = containerReaderWriter;

            this.Id = tagId;
            Rpr rpr = new Rpr(this.Id.Urp);
            // The path must be both an Application module and a ControlLogic file; any other
            // combination throws.
            if ((rpr.ModuleType != ModuleTypeInternal.Application || rpr.FileType != FileType.ControlLogic))
            {
                throw new System.ArgumentException("Invalid path is specified.", "id");
            }

            // Backing fields are set directly, so construction raises no Changing and the name
            // skips the null-or-empty check its setter applies.
            this.ApplicationModuleId = apmId;
            this.apmTagName = apmTagName;
            this.apmTagComment = apmTagComment;

            this.internalCellDic = new Dictionary<string, ICell>();
        }

        /// <summary>
        /// 永続先の情報を取得する
        /// </summary>
        public TagId Id { get; private set; }

        /// <summary>
        /// 汎用名称アスペクトセルを取得する
        /// </summary>
        /// <param name="column"></param>
        /// <returns></returns>
        public IGenericNameCell this[GenericNameColumn column]
        {
            get
            {
                ICell ret = null;
                // A missing column throws with an error code instead of returning null; use
                // TryGetCell when absence is expected.
                if (!this.internalCellDic.TryGetValue(column.ToString(), out ret))
                {
                    throw new KeyNotFoundException(
                                    ErrorCodeDetailServerServiceEngineeredService.EngineeredTagParameterCollectionKeyNotFound,
                                    "Not found colum.colum=" + column.ToString());
                }
                return (IGenericNameCell)ret;
            }
        }

        /// <summary>
        /// 列の存在チェックを行う
        /// </summary>
        /// <param name="column"></param>
        /// <returns></returns>
        public bool IsExisting(GenericNameColumn column)
        {
            return this.internalCellDic.ContainsKey(column.ToString());
        }

        /// <summary>
        /// 確保している列数を返す
        /// </summary>
        /// <returns></returns>
        public int GetCellCount()
        {
            // Gives the same value as the dictionary's own count: the number of distinct columns
            // added.
            return this.internalCellDic.Count();
        }

        /// <summary>
        /// 指定されたタイプに合った列数を返す
        /// </summary>
        /// <param name="type">取得対象の列のタイプ</param>
        /// <returns></returns>
        public int GetCellCount(GenericNameDefinitionType type)
        {
            // HasFlag is called on the requested type, so a cell counts when all of its
            // definition-type bits are set in type. For example, a request combining A and B
            // counts cells of A, of B, and of A|B. A cell whose type has no bits set is always
            // counted.
            return this.CellDic.Values.Where(c => type.HasFlag(((IGenericNameCell)c).GenericNameColumn.DefinitionType)).Count();
        }

        /// <summary>
        /// 指定されたタイプの列を持っているかどうか返す。
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public bool HasGenericNameDeinitionTypeColumn(GenericNameDefinitionType type)
        {
            // All answers true even for a row with no cells.
            if(type == GenericNameDefinitionType.All)
                return true;

            return this.internalCellDic.Values.Any(r => type.HasFlag(((IGenericNameCell)r).GenericNameColumn.DefinitionType));
        }

        /// <summary>
        /// セルを追加する
        /// </summary>
        /// <param name="column"></param>
        public IGenericNameCell AddCell(GenericNameColumn column)
        {
            // The duplicate check comes before the notification, so a rejected add does not notify
            // the container.
            if (this.internalCellDic.ContainsKey(column.ToString()))
            {
                throw new DuplicateKeyException(
                    ErrorCodeDetailServerServiceEngineeredService.EngineeredTagParameterCollectionKeyNotFound,
                    "Duplicate column. Column=" + column.ToString());
            }

            NotifyOnChaneingToContainer();

            // The new cell is given the same container, so that container is the one notified from
            // this row.
            GenericNameCell cell = new GenericNameCell(this.containerReaderWriter, column);
            this.internalCellDic.Add(column.ToString(), cell);

            return cell;
        }

        /// <summary>
        /// 指定したタイプの行を削除する
        /// </summary>
        /// <param name="column"></param>
        public void DeleteCell(GenericNameColumn column)
        {
            // Notification happens even when the column is absent; Remove then does nothing.
            NotifyOnChaneingToContainer();
            this.internalCellDic.Remove(column.ToString());
        }

        /// <summary>
        /// 指定した汎用名称アスペクトの列セルを取得する
        /// </summary>
        /// <param name="column">汎用名称アスペクト列情報</param>
        /// <param name="cell">取得結果、該当セルは、指定した汎用名称アスペクト列が存在しない場合、nullが入る</param>
        /// <returns>True : 取得に成功した</returns>
        public bool TryGetCell(GenericNameColumn column, out IGenericNameCell cell)
        {
            ICell ret = null;

            bool resultBool = this.internalCellDic.TryGetValue(column.ToString(), out ret);
            // When the column is absent, ret stays null, so cell comes back null together with
            // false.
            cell = (IGenericNameCell)ret;

            return resultBool;
        }

        /* IRow Implementation */

        public Urp Urp
        {
            get { return this.Id.Urp; }
        }

        public ICell this[int i]
        {
            // Cells have no positional order, so index access always throws.
            get { throw new System.NotSupportedException(); }
        }

        public ICell this[string columnName]
        {
            get
            {
                if (!this.internalCellDic.ContainsKey(columnName))
                {
                    throw new KeyNotFoundException(
                                    ErrorCodeDetailServerServiceEngineeredService.EngineeredTagParameterCollectionKeyNotFound,
                                    "Not found column=" + columnName);
                }

                return this.internalCellDic[columnName];
            }
        }

        public bool IsExisting(string columnName)
        {
            return this.internalCellDic.ContainsKey(columnName);
        }

        public int GetColumnCount()
        {
            // The column count is the cell count, since each cell is one column.
            return GetCellCount();
        }

        public object GetRowKey()
        {
            // The TagId passed at construction serves as the row key.
            return this.Id;
        }

        public IDictionary<string, ICell> CellDic
        {
            // The live dictionary is exposed; adding or removing through it bypasses the duplicate
            // check and the container notification.
            get { return this.internalCellDic; }
        }

        public IEnumerator<IGenericNameCell> GetEnumerator()
        {
            foreach (ICell c in this.internalCellDic.Values)
            {
                // Cells come back in the dictionary's order, each cast to IGenericNameCell.
                yield return (IGenericNameCell)c;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #region IRowInternal

        public void AddCell(IGenericNameCell cell)
        {
            // Internal add with no notification; a duplicate column makes Dictionary.Add throw
            // ArgumentException rather than DuplicateKeyException.
            this.internalCellDic.Add(cell.GenericNameColumn.ToString(), cell);
        }

        #endregion

        #region Private

        /// <summary>
        /// Urp を用いて プロジェクトの情報を取得
        /// </summary>
        /// <param name="urp"></param>
        /// <returns></returns>
        private static ApplicationModuleId GetApplicationModuleId(Urp urp)
        {
            // The as cast yields null when the parsed module id is not an ApplicationModuleId, so
            // such rows carry a null ApplicationModuleId.
            return PathParser.GetModuleId(new Rpr(urp)) as ApplicationModuleId;
        }

        private void NotifyOnChaneingToContainer()
        {
            // The event carries this row's Id, so the container can tell which tag is about to
            // change.
            var arg = new TagParameterContainerChangeEventArg(Id);

            // 通知
            this.containerReaderWriter.Changing(this, arg);
        }

        #endregion

        public void CopyFrom(IRow other)
        {
            // other is expected to be an IGenericNameRow; its properties are dereferenced without
            // a null check.
            var item = other as IGenericNameRow;

            // Fields are copied directly, so copying raises no Changing notification.
            this.ApplicationModuleId = item.ApplicationModuleId;
            this.apmTagName = item.ApplicationTagName;
            this.apmTagComment = item.ApplicationTagComment;

            // Except compares this row's cells against other's using the cells' equality, so only
            // cells with no equal in other are listed. Cells are never added or updated here.
            // ToList materializes the list before removal, so the dictionary is not changed while
            // Except is still enumerating it.
            var except = (from c in this.Except(item)
                          select c.GenericNameColumn).ToList();

            foreach (var c in except)
            {
                this.CellDic.Remove(c.ToString());
            }
        }
    }
}
