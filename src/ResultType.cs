/*
 * Completed-or-Canceled outcome enum. DataContract and EnumMember let data contract serialization
 * carry its values.
 */
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    [DataContract]
    public enum ResultType
    {
        /// <summary>
        /// 完了
        /// </summary>
        [EnumMember]
        Completed,
        /// <summary>
        /// キャンセル
        /// </summary>
        [EnumMember]
        Canceled
    }
}
