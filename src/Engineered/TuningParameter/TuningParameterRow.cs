/*
 * Holds the cells of one tuning parameter or alarm attribute row, keyed by column name, and checks
 * names against column definitions taken from a container reader. The constructor validates its
 * ID, Urp and reader, and it rejects a Urp whose derived Rpr is not an Application
 * tuning-parameter or alarm-attribute file. Reading a defined column by name creates an empty cell
 * on first access, so reads can grow the row. The column count, the positional indexer and the
 * enumerator all reflect whatever cells have been added so far.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TuningParameter
{
    /// <summary>
    /// 登錄済みTuningParameter管理用のクラス内部で登録される内部データで、外部への提供用のクラスではありません
    /// Cellのデータ構造はDictionary&lt;string, ICell&gt;の状態で、利用者から見た動作は以下の通りです
    /// 返り値なし, 引数ありのメソッドをSetterとする時
    /// ・プロパティ/メソッド実行時の処理
    ///    列数不整合時（both Getter/Setter)
    ///      指定Index（OwnRowのSetter Column_NAME[Index]参照）に列が列が登録されていない場合、エラー通知 ->引数チェックに準ずる
    ///    列数過剰時（Getterのみ）
    ///      指定Index（OwnRowのSetter Column_NAME[Index]参照）に列が登録されていない場合、空の列ベースをインスタンス化DictionaryのCtringNameのkeyで登録
    /// </summary>
    [DataContract]
    [KnownType(typeof(TuningParameterCell))]
    public class TuningParameterRow : ITuningParameterRow
    {
        /// <summary>
        /// TuningParameter情報保持
        /// </summary>
        [DataMember(Name = "cellDic")]
        private Dictionary<string, ICell> cellDic;

        /// <summary>
        /// TuningParameterコンテナ情報からカラムを特定するために保持する
        /// </summary>
        private ITuningParameterContainerReader containerReader;

        /// <summary>
        /// ID取得
        /// </summary>
        [DataMember]
        public TuningParameterId Id { get; private set; }

        /// <summary>
        /// URP情報
        /// </summary>
        public Urp Urp { get; private set; }

        /// <summary>
        /// 引数の列情報指定時、列情報を返却する
        /// </summary>
        /// <param name="i">OwnRowのSetter Column_NAME[index]に設定されている順番に対応する</param>
        /// <returns>引数の列情報に対応する列情報</returns>
        public ICell this[int i]
        {
            // Position i follows the enumeration order of the dictionary's values, not the
            // container's column order; an i outside 0..count-1 makes ElementAt throw
            // ArgumentOutOfRangeException.
            get
            {
                //i列目を抜き出してItemを返す
                return this.cellDic.Values.ElementAt(i);
            }
        }

        /// <summary>
        /// 引数のカラム名が設定済みtuningParamterコンテナ情報から取得した情報に定義されている場合にのみ、指定カラム名の列情報を返却する
        /// 未定義の場合は NotSupportExceptionエラーを返却する
        /// </summary>
        /// <param name="columnName">変更列の列名(文字列)</param>
        /// <returns>変更列情報</returns>
        public ICell this[string columnName]
        {
            get
            {
                //指定Indexに値がない
                if (!this.containerReader.ColumnInfoDic.ContainsKey(columnName))
                {
                    throw new NotSupportedException("Not supported column: " + columnName);
                }

                // The first read of a defined column that has no cell yet adds an empty
                // TuningParameterCell built from its ColumnInfo, so later reads return that same
                // instance and GetColumnCount grows by one.
                if (!this.cellDic.ContainsKey(columnName))
                {
                    //空の列をインスタンス化Dictionaryで定義する
                    ColumnInfo columnInfo = this.containerReader.ColumnInfoDic[columnName];

                    this.cellDic.Add(columnInfo.Name, new TuningParameterCell(columnInfo));
                }

                return cellDic[columnName];
            }

            // Unlike the getter, the setter does not consult the container reader: any key is
            // stored, and an existing cell under that key is replaced rather than duplicated.
            set
            {
                this.cellDic[columnName] = value;
            }
        }

        /// <summary>
        /// 保持しているTuningParameterを返す（外部への提供用以外では使用してはいけない）
        /// </summary>
        /// <returns>seter時に登録している値を返す</returns>
        public IDictionary<string, ICell> CellDic
        {
            // Returns the live dictionary, so changes made through it bypass the indexer's column
            // check and show up in counts and enumeration.
            get
            {
                return this.cellDic;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id">id情報</param>
        /// <param name="urp">Urp情報</param>
        /// <param name="containerReader">TuningParameterコンテナ情報 </param>
        public TuningParameterRow(TuningParameterId id, Urp urp, ITuningParameterContainerReader containerReader)
        {

            if (id == null)
            {
                throw new ArgumentNullException("id");
            }

            if (urp == null)
            {
                throw new ArgumentNullException("urp");
            }

            // Checks run in the order id, urp, path kind, containerReader, so a bad Urp is
            // reported even when the reader is also null.
            Rpr convertedRpr = new Rpr(urp);
            if (convertedRpr.ModuleType != ModuleTypeInternal.Application ||
                    (convertedRpr.FileType != FileType.TuningParameter && convertedRpr.FileType != FileType.AlarmAttribute))
            {
                throw new ArgumentException("Invalid path is specified.", "urp");
            }

            if (containerReader == null)
            {
                throw new ArgumentNullException("containerReader");
            }

            this.Id = id;
            this.Urp = urp;
            this.containerReader = containerReader;
            // Only cellDic and Id are data members; Urp and containerReader are not part of the
            // data contract, so they are not carried through serialization.
            this.cellDic = new Dictionary<string, ICell>();
        }

        /// <summary>
        /// 変更列が存在するか否か
        /// </summary>
        /// <param name="columnName">変更列の列名</param>
        /// <returns>true:存在する flase:存在しない</returns>
        public bool IsExisting(string columnName)
        {
            // Reports only cells already added; a column defined in the container but never read
            // or set still returns false.
            return this.cellDic.ContainsKey(columnName);
        }

        /// <summary>
        /// Row内のCell数を返す
        /// </summary>
        /// <returns>Row列数(Int)</returns>
        public int GetColumnCount()
        {
            return this.cellDic.Count;
        }

        /// <summary>
        /// ID情報を返す
        /// </summary>
        /// <returns>ID情報</returns>
        public object GetRowKey()
        {
            return Id;
        }

        /// <summary>
        /// 保持している列情報を登録順に返却する。
        /// </summary>
        /// <returns>各列情報のIEnumerator</returns>
        public IEnumerator<ICell> GetEnumerator()
        {
            //登録しているCellを順に返す
            foreach (var column in cellDic.Values)
            {
                // Values are yielded lazily, so adding a cell through the string indexer while
                // enumerating makes the dictionary enumerator throw InvalidOperationException.
                yield return column;
            }
        }

        /// <summary>
        /// GetEnumerator()の非Generic版
        /// </summary>
        /// <returns>列情報列挙IEnumerator</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// 渡されたIRowの内容でコピー（未実装）
        /// </summary>
        /// <param name="other">コピー先IRowインスタンス</param>
        public void CopyFrom(IRow other)
        {

        }
    }
}
