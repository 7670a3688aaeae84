/*
 * Converts between AccessRights flag combinations, the integer ids 1 to 4, and short display
 * strings. Only four combinations are recognized, each adding one right to the previous: Read,
 * Read|Write, Read|Write|Add and Read|Write|Add|Delete. IsValid tells whether a value is one of
 * them. ToDisplayString throws for any other value, while both id conversions fall back to 0.
 */
using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.AccessControl.Enums
{
    /// <summary>
    /// アクセス権タイプの拡張メソッドを持つ静的クラス。
    /// </summary>
    public static class AccessRightsExtensions
    {
        /// <summary>
        /// Ids 1 to 4 map, in order, to the four cumulative combinations;
        /// AccessControlScope.SetAccessRight and GetAccessRightId rely on this same numbering.
        /// </summary>
        private const Int32 ACCESS_RIGHT_ID_R = 1; // 読取
        private const Int32 ACCESS_RIGHT_ID_RW = 2; // 読取、書込み
        private const Int32 ACCESS_RIGHT_ID_RWA = 3; // 読取、書込み、追加
        private const Int32 ACCESS_RIGHT_ID_RWAD = 4; // 読取、書込み、追加、削除

        /// <summary>
        /// アクセス権タイプを表示用の文字列に変換する。
        /// </summary>
        /// <param name="accessRights">アクセス権。</param>
        /// <returns>表示用の文字列。</returns>
        public static string ToDisplayString(this AccessRights accessRights)
        {
            // Matches the whole value, not single bits, so a value with an extra or missing flag,
            // such as Read|Delete or Write alone, reaches the default branch and throws.
            switch (accessRights)
            {
            case AccessRights.Read:
                return "R";

            case AccessRights.Read | AccessRights.Write:
                return "RW";

            case AccessRights.Read | AccessRights.Write | AccessRights.Add:
                return "RWA";

            case AccessRights.Read | AccessRights.Write | AccessRights.Add | AccessRights.Delete:
                return "RWAD";
                
            default:
                throw new ArgumentException("accessRights");
            }
        }

        /// <summary>
        /// アクセス権が読取権限、読取・書込権限、読取・書込・追加権限、読取・書込・追加・削除権限
        /// のいずれの組み合わせと同じであるか判断する。
        /// </summary>
        /// <param name="accessRights">アクセス権。</param>
        /// <returns>アクセス権が正当な場合は <c>true</c>、そうでない場合は <c>false</c>。</returns>
        public static Boolean IsValid(this AccessRights accessRights)
        {
            // Accepts exactly the four values that ToDisplayString handles, so a true result means
            // ToDisplayString will not throw for that value.
            switch (accessRights)
            {
            case AccessRights.Read:
            case AccessRights.Read | AccessRights.Write:
            case AccessRights.Read | AccessRights.Write | AccessRights.Add:
            case AccessRights.Read | AccessRights.Write | AccessRights.Add | AccessRights.Delete:
                return true;

            default:
                return false;
            }
        }

        /// <summary>
        /// アクセス権のIDから、アクセス権タイプを取得する
        /// </summary>
        /// <param name="accessRightId">アクセス権のID</param>
        /// <returns>アクセス権タイプ</returns>
        public static AccessRights GetAccessRights(Int32 accessRightId)
        {
            switch (accessRightId)
            {
            case ACCESS_RIGHT_ID_R:
                return AccessRights.Read;
            case ACCESS_RIGHT_ID_RW:
                return AccessRights.Read | AccessRights.Write;
            case ACCESS_RIGHT_ID_RWA:
                return AccessRights.Read | AccessRights.Write | AccessRights.Add;
            case ACCESS_RIGHT_ID_RWAD:
                return AccessRights.Read | AccessRights.Write | AccessRights.Add | AccessRights.Delete;

            default:
                // Any id outside 1 to 4, including 0 and negative numbers, yields the enum value 0
                // rather than an exception.
                return 0;
            }
        }
        /// <summary>
        /// アクセス権タイプから、アクセス権のIDを取得する
        /// </summary>
        /// <param name="accessRights">アクセス権タイプ</param>
        /// <returns>アクセス権のID</returns>
        public static Int32 GetAccessRightId(this AccessRights accessRights)
        {
            Int32 accessRightId = 0;
            // Values other than the four combinations leave the id at 0. For example,
            // Read|Write|Add gives 3, while Write alone gives 0.
            switch (accessRights)
            {
            case AccessRights.Read:
                accessRightId = ACCESS_RIGHT_ID_R;
                break;
            case AccessRights.Read | AccessRights.Write:
                accessRightId = ACCESS_RIGHT_ID_RW;
                break;
            case AccessRights.Read | AccessRights.Write | AccessRights.Add:
                accessRightId = ACCESS_RIGHT_ID_RWA;
                break;
            case AccessRights.Read | AccessRights.Write | AccessRights.Add | AccessRights.Delete:
                accessRightId = ACCESS_RIGHT_ID_RWAD;
                break;
            }
            return accessRightId;
        }
    }
}
