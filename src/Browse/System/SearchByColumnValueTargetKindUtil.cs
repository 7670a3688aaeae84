/*
 * Extension helpers for SearchByColumnValueTargetKind: two translate a kind into another enum, and
 * two sort it into the VP or RS group. The translations throw NotSupportedException for a kind
 * they have no case for, while IsVP and IsRS simply return false.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    /// <summary>
    /// <see cref="SearchByColumnValueTargetKind"/> のヘルパークラスです。
    /// </summary>
    public static class SearchByColumnValueTargetKindUtil
    {
        /// <summary>
        /// 引数で指定した <see cref="SearchByColumnValueTargetKind"/> に対応する <see cref="SystemNameSearchResultType"/> を返却します。
        /// </summary>
        /// <param name="kind"><see cref="SearchByColumnValueTargetKind"/>。</param>
        /// <returns><paramref name="kind"/> に対応する <see cref="SystemNameSearchResultType"/>。</returns>
        public static SystemNameSearchResultType GetSystemNameSearchResultType(this SearchByColumnValueTargetKind kind)
        {
            // Name-for-name mapping of ten kinds; any other value, including one cast from an
            // undefined number, throws.
            switch (kind)
            {
                // IOList and CommDataList, like the switch and message kinds further down, count
                // as VP in IsVP; the two safety lists count as RS.
                case SearchByColumnValueTargetKind.IOList:
                    return SystemNameSearchResultType.IOList;
                case SearchByColumnValueTargetKind.CommDataList:
                    return SystemNameSearchResultType.CommDataList;
                case SearchByColumnValueTargetKind.SafetyIOList:
                    return SystemNameSearchResultType.SafetyIOList;
                case SearchByColumnValueTargetKind.SafetyCommDataList:
                    return SystemNameSearchResultType.SafetyCommDataList;
                // The switch and message kinds from here down are also the only ones
                // GetFCSSwitchMessageType accepts.
                case SearchByColumnValueTargetKind.CommonSwitch:
                    return SystemNameSearchResultType.CommonSwitch;
                case SearchByColumnValueTargetKind.GlobalSwitch:
                    return SystemNameSearchResultType.GlobalSwitch;
                case SearchByColumnValueTargetKind.AnnunciatorMessage:
                    return SystemNameSearchResultType.AnnunciatorMessage;
                case SearchByColumnValueTargetKind.SignalEventMessage:
                    return SystemNameSearchResultType.SignalEventMessage;
                case SearchByColumnValueTargetKind.OperatorGuideMessage:
                    return SystemNameSearchResultType.OperatorGuideMessage;
                case SearchByColumnValueTargetKind.PrintoutMessage:
                    return SystemNameSearchResultType.PrintoutMessage;
                default:
                    // kind.ToString() puts the unsupported value into the exception message.
                    throw new global::System.NotSupportedException(kind.ToString());
            }
        }

        /// <summary>
        /// 引数で指定した <see cref="SearchByColumnValueTargetKind"/> に対応する <see cref="Engineered.FCSSwitchMessage.FCSSwitchMessageType"/> を返却します。
        /// </summary>
        /// <param name="targetkind"><see cref="SearchByColumnValueTargetKind"/>。</param>
        /// <returns><paramref name="targetkind"/> に対応する <see cref="Engineered.FCSSwitchMessage.FCSSwitchMessageType"/>。</returns>
        public static Engineered.FCSSwitchMessage.FCSSwitchMessageType GetFCSSwitchMessageType(SearchByColumnValueTargetKind targetkind)
        {
            // Not an extension method. Covers only the six switch and message kinds; IOList,
            // CommDataList, SafetyIOList and SafetyCommDataList all reach the default and throw.
            switch (targetkind)
            {
                // For example, CommonSwitch gives SW_CS and PrintoutMessage gives MSG_PR.
                case SearchByColumnValueTargetKind.CommonSwitch:
                    return Engineered.FCSSwitchMessage.FCSSwitchMessageType.SW_CS;
                case SearchByColumnValueTargetKind.GlobalSwitch:
                    return Engineered.FCSSwitchMessage.FCSSwitchMessageType.SW_GS;
                case SearchByColumnValueTargetKind.AnnunciatorMessage:
                    return Engineered.FCSSwitchMessage.FCSSwitchMessageType.MSG_AN;
                case SearchByColumnValueTargetKind.SignalEventMessage:
                    return Engineered.FCSSwitchMessage.FCSSwitchMessageType.MSG_EV;
                case SearchByColumnValueTargetKind.OperatorGuideMessage:
                    return Engineered.FCSSwitchMessage.FCSSwitchMessageType.MSG_OG;
                case SearchByColumnValueTargetKind.PrintoutMessage:
                    return Engineered.FCSSwitchMessage.FCSSwitchMessageType.MSG_PR;
                default:
                    throw new global::System.NotSupportedException(targetkind.ToString());
            }
        }
        
        /// <summary>
        /// 対象が VP 系であるかどうかを返却します。
        /// </summary>
        /// <param name="kind">指定したい <see cref="SearchByColumnValueTargetKind"/>。</param>
        /// <returns><paramref name="kind"/> が VP 系であれば true。それ以外は false。</returns>
        public static bool IsVP(this SearchByColumnValueTargetKind kind)
        {
            // Eight kinds count as VP: the two non-safety lists and the six switch and message
            // kinds. The two safety lists and any other value return false.
            switch (kind)
            {
                case SearchByColumnValueTargetKind.IOList:
                case SearchByColumnValueTargetKind.CommDataList:
                case SearchByColumnValueTargetKind.CommonSwitch:
                case SearchByColumnValueTargetKind.GlobalSwitch:
                case SearchByColumnValueTargetKind.AnnunciatorMessage:
                case SearchByColumnValueTargetKind.SignalEventMessage:
                case SearchByColumnValueTargetKind.OperatorGuideMessage:
                case SearchByColumnValueTargetKind.PrintoutMessage:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 対象が RS 系であるかどうかを返却します。
        /// </summary>
        /// <param name="kind">指定したい <see cref="SearchByColumnValueTargetKind"/>。</param>
        /// <returns><paramref name="kind"/> が RS 系であれば true。それ以外は false。</returns>
        public static bool IsRS(this SearchByColumnValueTargetKind kind)
        {
            // Only the two safety lists count as RS. Over the ten kinds mapped above, IsRS is true
            // exactly where IsVP is false, and a kind outside those ten is false for both.
            switch (kind)
            {
                case SearchByColumnValueTargetKind.SafetyIOList:
                case SearchByColumnValueTargetKind.SafetyCommDataList:
                    return true;
                default:
                    return false;
            }
        }
    }
}
