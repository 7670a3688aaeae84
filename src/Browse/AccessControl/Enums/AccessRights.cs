using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.AccessControl.Enums
{
    /// <summary>
    /// アクセス権限を定義する。
    /// </summary>
    [Flags]
    public enum AccessRights : int
    {
        /// <summary>
        /// No right.
        /// </summary>
        None = 0,

        /// <summary>
        /// 読み込み権限を持つことを表す。
        /// </summary>
        Read = 1,

        /// <summary>
        /// 書き込み権限を持つことを表す。
        /// </summary>
        Write = 2,

        /// <summary>
        /// 作成権限を持つことを表す。
        /// </summary>
        Add = 4,

        /// <summary>
        /// 削除権限を持つことを表す。
        /// </summary>
        Delete = 8,
    }
}
