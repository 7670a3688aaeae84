using System;
using System.Collections.Generic;
using System.Linq;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.AlarmAttribute
{
    /// <summary>
    /// アラーム属性の行情報クラス
    /// </summary>
    public class AlarmAttributeRow_ : IAlarmAttributeRow, IRowInternal
    {
        /// <summary>
        /// アラーム属性のPathから求めたアプリケーションモジュールIdを参照順に並べた場合の個数
        /// </summary>
        private const int minElementNumberForPath = 3;

        /// <summary>
        /// 読み書きされる論理ファイル名
        /// </summary>
        private const string appModuleLogicFileName = "AlarmAttribute.xml";

        /// <summary>
        /// Pathの指定子
        /// </summary>
        private const char splitChar = '\\';

        /// <summary>
        /// The cell dic.
        /// </summary>
        private Dictionary<string, ICell> cellDic;

        /// <summary>
        /// The container reader writer.
        /// </summary>
        private IAlarmAttributeContainerReaderWriter containerReaderWriter;

        /// <summary>
        /// アラームId
        /// </summary>
        public AlarmId Id { get; private set; }

        /// <summary>
        /// URPを取得します。
        /// </summary>
        /// <returns>URP</returns>
        public Urp Urp { get { return Id.Urp; } }


        /// <summary>
        /// アラームIdから算出されたアプリケーションモジュールId
        /// </summary>
        public ApplicationModuleId ApplicationModuleId { get; private set; }

        /// <summary>
        /// Index
        /// </summary>
        /// <param name="i">Index</param>
        /// <returns>Cell</returns>
        public ICell this[int i] { get { return this.cellDic.Values.ElementAt(i); } }

        /// <summary>
        /// Indexer
        /// 引数が登録されていないColumnだった場合は、
        /// 空のセルを生成して返す
        /// </summary>
        /// <param name="columnName">Column Name</param>
        /// <returns>Cell</returns>
        public ICell this[string columnName]
        {
            get
            {
                // Only columns the container knows about are allowed; any other name throws rather
                // than creating a cell, so the row never holds a column the container cannot
                // describe.
                if (this.containerReaderWriter.ColumnInfoDic.ContainsKey(columnName) == false)
                {
                    throw new NotSupportedException("Not supported column: " + columnName);
                }

                // A first read of a known column creates and keeps an empty cell, so reading
                // through this indexer can raise the count from GetColumnCount and change what
                // enumeration yields.
                if (this.cellDic.ContainsKey(columnName) == false)
                {   // Add Empty cell if not exist.
                    this.cellDic.Add(columnName, new AlarmAttributeCell_(this.containerReaderWriter, this.Id, columnName));
                }
                
                // return cell.
                return this.cellDic[columnName];
            }
            // The setter skips the column check of the getter, so any name can be stored here, and
            // an existing cell for that name is replaced.
            set
            {
                // add cell.
                this.cellDic[columnName] = value;
            }
        }

        /// <summary>
        /// アラーム行
        /// </summary>
        public IDictionary<string, ICell> CellDic { get { return this.cellDic; } }


        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="id">Alarm Id</param>
        /// <param name="containerReaderWriter">Container</param>
        /// <exception cref="ArgumentNullException">null</exception>
        public AlarmAttributeRow_(AlarmId id, IAlarmAttributeContainerReaderWriter containerReaderWriter)
        {
            if (id == null)
            {
                throw new ArgumentNullException("id");
            }

            // IDバリデータ
            Rpr rpr = new Rpr(id.Urp);
            // The id is rejected unless its path resolves to an application module's alarm
            // attribute file; this check runs before the container argument is checked.
            if (rpr.ModuleType != ModuleTypeInternal.Application || rpr.FileType != FileType.AlarmAttribute)
            {
                throw new ArgumentException("Invalid path is specified.", "id");
            }

            if (containerReaderWriter == null)
            {
                throw new ArgumentNullException("containerReaderWriter");
            }

            this.Id = id;
            // The cast with "as" yields null when the parsed module id is not an
            // ApplicationModuleId, so ApplicationModuleId can be null after construction.
            this.ApplicationModuleId = PathParser.GetModuleId(rpr) as ApplicationModuleId;
            this.containerReaderWriter = containerReaderWriter;
            this.cellDic = new Dictionary<string, ICell>();
        }
        
        /// <summary>
        /// 指定されたカラム名がすでに登録されているかを確認する
        /// </summary>
        /// <param name="columnName">columnName</param>
        /// <returns>既に登録されていたら true そうでなければ false。</returns>
        public bool IsExisting(string columnName)
        {
            // This reports only cells already created, not every column the container supports; a
            // supported column that was never read or set gives false.
            return this.cellDic.ContainsKey(columnName);
        }

        /// <summary>
        /// 行の Column 情報の数を取得します。
        /// </summary>
        public int GetColumnCount()
        {
            return this.cellDic.Keys.Count;
        }

        /// <summary>
        /// 行のキー情報
        /// </summary>
        /// <returns></returns>
        public object GetRowKey()
        {
            return this.Id;
        }

        /// <summary>
        /// 行に含まれる列を反復処理するための列挙子を取得します。
        /// </summary>
        /// <returns>行に含まれる列を反復処理するための列挙可能体。</returns>
        public IEnumerator<ICell> GetEnumerator()
        {
            // The order follows the dictionary's value order, which the integer indexer also
            // relies on when it picks a cell by position.
            foreach (var cell in this.cellDic.Values)
            {
                yield return cell;
            }
        }

        /// <summary>
        /// Iteratorを返す
        /// </summary>
        /// <returns>IEnumerator</returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// Copy this to other. Copying is not performed.
        /// </summary>
        /// <param name="other">Target object.</param>
        public void CopyTo(IRow other)
        {
        }

        /// <summary>
        /// Copy other to this. Copying is not performed.
        /// </summary>
        /// <param name="other">Target object.</param>
        public void CopyFrom(IRow other)
        {
        }

    }

}
