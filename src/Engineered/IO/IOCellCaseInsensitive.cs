/*
 * A cell whose written value is mirrored, upper-cased, into a companion column of the same row. A
 * write first goes to the base cell. If the column info names a ColumnInCapitals, the row's cell
 * for that column is then fetched and given the upper-case text through IOCellInCapitals.SetValue,
 * the only write path that cell accepts. Reading the value is left to the base class.
 */
using System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IO
{
    /// <summary>
    /// 大文字小文字を区別しないセル。
    /// @brief 
    /// 主に制御モジュール名のセル他　
    /// </summary>
    internal class IOCellCaseInsensitive: IOCell_ 
    {
        #region constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="containerReaderWriter">IIO用のコンテナ</param>
        /// <param name="row">I/O行</param>
        /// <param name="columnName">カラム名</param>
        internal IOCellCaseInsensitive(IIOContainerReaderWriter containerReaderWriter, IIORow row, string columnName)
            : base(containerReaderWriter, row, columnName) { }
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="containerReaderWriter">IIO用のコンテナ</param>
        /// <param name="row">I/O行</param>
        /// <param name="columnName">カラム名</param>
        /// <param name="value">値</param>
        /// <param name="columnInfo">カラム情報</param>
        internal IOCellCaseInsensitive(IIOContainerReaderWriter containerReaderWriter, IIORow row, string columnName, object value, ColumnInfo columnInfo)
            : base(containerReaderWriter, row, columnName, value, columnInfo) { }

        #endregion

        /// <summary>
        /// 値を設定すると、連動する大文字格納用セルに
        /// 大文字に変換した値を設定する。
        /// </summary>
        public override object Value
        {
            get
            {
                return base.Value;
            }
            set
            {
                // The own value is stored before the companion is updated, so the companion always
                // follows the latest write.
                base.Value = value;

                // For example, writing "Fic101" stores that text here and "FIC101" in the
                // companion, while writing null sets both to null. ToUpper follows the current
                // culture, and the companion cell must be an IOCellInCapitals for the cast to
                // work.
                if (this.columnInfo.ColumnInCapitals != null)
                {
                    (((IRow)this.row)[this.columnInfo.ColumnInCapitals.Name] as IOCellInCapitals).SetValue(value != null ? value.ToString().ToUpper() : null);
                }
            }
        }
    }

}
