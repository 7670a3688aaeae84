/*
 * Normalizes abbreviated element names, written as a percent sign, a listed type code, digits and
 * any suffix, by zero-padding the number to a width fixed per type code. A null or non-matching
 * string is returned unchanged. GetValidElementName matches the input against one Regex built once
 * in a static field. On a match it hands the name and the Match to ConvertValidElementName, which
 * reads the type, number and suffix groups and rebuilds the name from them.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
    using System;
    using System.Text.RegularExpressions;

    public static class ElementNameHelper
    {
        /// <summary>
        /// MiddleWare部入出力素子、Fprex内部素子略称定義名の正規表現パターン。
        /// </summary>
        private const String ElementAbbreviatedNamePattern
            = "^(?<elementName>(?<elementType>%(?:Z|Y|WW|WB|XW|XB|SW|GS|AN|PR|OG|VM|RQ|CP|M3|EV))(?<elementNo>(\\d)+))(?<sufixItems>.*)?$";

        /// <summary>
        /// MiddleWare部入出力素子、Fprex内部素子略称定義名のマッチャ。
        /// <remarks>
        /// 正規表現パターンが変わるたびに、高頻度でコンパイルされてしまうのを防ぐため、
        /// static プロパティとして持つ。
        /// </remarks>
        /// </summary>
        private static readonly Regex ElementAbbreviatedNameMatcher
            = new Regex(ElementAbbreviatedNamePattern);

        /// <summary>マッチ文字列、マッチした要素名</summary>
        private const String ElementNameGroup = "elementName";

        /// <summary>マッチ文字列、マッチした要素型</summary>
        private const String ElementTypeGroup = "elementType";

        /// <summary>マッチ文字列、マッチした要素番号</summary>
        private const String ElementNumber = "elementNo";

        /// <summary>マッチ文字列、接尾辞付き要素型の残り部分</summary>
        private const String SufixItems = "sufixItems";

        /// <summary>分割キャラクター</summary>
        private const Char SplitChar = '@';

        /// <summary>要素型:Z</summary>
        private const String ElementTypeZ = "%Z";

        /// <summary>要素型:Y</summary>
        private const String ElementTypeY = "%Y";

        /// <summary>要素型:WB</summary>
        private const String ElementTypeWB = "%WB";

        /// <summary>要素型:XB</summary>
        private const String ElementTypeXB = "%XB";

        /// <summary>要素型:GS</summary>
        private const String ElementTypeGS = "%GS";

        /// <summary>GSの先頭部分の桁数</summary>
        private const Int32 ElementGSPrefixDigits = 3;

        /// <summary>
        /// 素子名が、略称定義名の形式であれば、
        /// 素子番号を要素型ごとの桁数に揃えた名前に変換して返す。
        /// 形式にマッチしない場合は、elementNameを戻す。
        /// </summary>
        public static String GetValidElementName(String elementName)
        {
            // null参照は、型番を教えない場合にありうる。
            if (null == elementName)
            {
                return elementName;
            }

            // Regexを使って形式のマッチングと変換を行う。
            // Matchesは0～nグループで、0番目は、常にマッチ対象文字列。
            // 一致しなかった時は、値は存在する。
            var match = ElementAbbreviatedNameMatcher.Match(elementName);
            // The pattern is anchored at both ends and the suffix group takes any trailing text. A
            // name therefore matches whenever it starts with a listed type code followed by at
            // least one digit, and the number group holds the whole leading run of digits.
            if (match.Success)
            {
                return ConvertValidElementName(elementName, match);
            }
            else
            {
                return elementName;
            }
        }

        private static String ConvertValidElementName(String elementName, Match match)
        {
            var elementType = match.Groups[ElementTypeGroup].Value;
            var elementNumber = match.Groups[ElementNumber].Value;
            var sufixItems = match.Groups[SufixItems].Value;

            Int32 number;
            // TryParse fails when the digit run exceeds Int32, for example ten nines. The name is
            // then returned unchanged instead of throwing.
            if (!Int32.TryParse(elementNumber, out number))
            {
                return elementName;
            }

            // These four type codes are padded to six digits, and leading zeros beyond that are
            // dropped. For example, %Z12@1 becomes %Z000012@1, and %Z0000012 becomes %Z000012.
            if ((ElementTypeZ == elementType)
                || (ElementTypeY == elementType)
                || (ElementTypeWB == elementType)
                || (ElementTypeXB == elementType))
            {
                // 6桁にする
                return $"{elementType}{number:000000}{sufixItems}";
            }

            if (ElementTypeGS == elementType)
            {
                // A %GS number of up to three digits is padded to three, so %GS7 becomes %GS007.
                if (elementNumber.Length <= ElementGSPrefixDigits)
                {
                    // GSの3桁までは、そのまま3桁
                    return $"{elementType}{number:000}{sufixItems}";
                }

                // GS導出の場合、最初の3桁がそのまま出て来る
                var first = elementNumber.Substring(0, ElementGSPrefixDigits);
                // Longer %GS numbers are split after the third digit, and each part is formatted
                // on its own. For example, %GS1234 gives 123 and 4, producing %GS12304. The
                // TryParse above already bounded the whole digit run, so both parts parse.
                var second = elementNumber.Substring(ElementGSPrefixDigits);
                return $"{elementType}{int.Parse(first):000}{int.Parse(second):00}{sufixItems}";
            }

            // それ以外の場合は、4桁にする。
            return $"{elementType}{number:0000}{sufixItems}";
        }
    }
}
