/*
 * A cell that only receives values mirrored from another cell. Its public Value setter always
 * throws NotSupportedException, so the internal SetValue is the one way to change it.
 * IOCellCaseInsensitive calls SetValue after upper-casing its own value. The full constructor also
 * rejects column info that itself names a ColumnInCapitals, so a capitals column cannot forward to
 * yet another one.
 */
using System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;


namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IO
{
    /// <summary>
    /// 大文字格納用セル。
    /// @brief 
    /// 他の大文字セルと連動して
    /// 大文字を格納する。
    /// </summary>
    internal class IOCellInCapitals: IOCell_
    {
        #region constructor

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="containerReaderWriter">IIO用のコンテナ</param>
        /// <param name="row">I/O行</param>
        /// <param name="columnName">カラム名</param>
        internal IOCellInCapitals(IIOContainerReaderWriter containerReaderWriter, IIORow row, string columnName)
            : base(containerReaderWriter, row, columnName) { }
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="containerReaderWriter">IIO用のコンテナ</param>
        /// <param name="row">I/O行</param>
        /// <param name="columnName">カラム名</param>
        /// <param name="value">値</param>
        /// <param name="columnInfo">カラム情報</param>
        internal IOCellInCapitals(IIOContainerReaderWriter containerReaderWriter, IIORow row, string columnName, object value, ColumnInfo columnInfo)
            : base(containerReaderWriter, row, columnName, value, columnInfo)
        {
            // The base constructor has already run when this check fails. For example, passing the
            // column info of the source column, which has ColumnInCapitals set, throws
            // ArgumentException.
            if (columnInfo.ColumnInCapitals != null)
            {
                throw new ArgumentException("invalid ColumnInfo", "columnInfo");
            }
        }

        #endregion

        /// <summary>
        /// 大文字格納のため、直接は値は書き込まない。
        /// 別セルから連動して変更される。
        /// </summary>
        public override object Value
        {
            get
            {
                return base.Value;
            }
            set
            {
                // Any direct write, even of the current value, fails here, and the message
                // includes the column name.
                throw new NotSupportedException(this.ColumnName + " value can not be set.");
            }
        }

        /// <summary>
        /// 連動用のメソッド。
        /// 連動元のセルから値を設定する。
        /// </summary>
        /// <param name="value"></param>
        internal void SetValue(object value)
        {
            // Writes through the base setter, bypassing the throwing override above.
            base.Value = value;
        }
    }
}
