/*
 * Extension helpers over sequences that join elements into one string, list them indented on
 * separate lines, compare two sequences as sets, and wrap a sequence in a lazy projection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Util.Collection
{
  public static class EnumeratorHelper
  {
    /// <summary>
    /// コレクションを文字列化するヘルパメソッド。
    /// </summary>
    /// <typeparam name="T">コレクションの型</typeparam>
    /// <param name="collection">コレクション</param>
    /// <param name="separator">区切り文字</param>
    /// <returns>文字列化された(系列化された)コレクション</returns>
    public static string ToString<T>(this IEnumerable<T> collection, string separator = "|")
    {
      if (collection == null) throw new ArgumentNullException("collection");
      if (separator == null) throw new ArgumentNullException("separator");

      var sb = new StringBuilder();

      // Without this return, the trim below would get a negative start index for a non-empty
      // separator.
      if (collection.Count() < 1)
      {
        return sb.ToString();
      }

      foreach (var c in collection)
      {
        sb.Append(c + separator);
      }
      // Every element was followed by the separator, so the trailing one is cut: {1, 2, 3} with
      // "|" builds "1|2|3|" and returns "1|2|3".
      sb.Remove(sb.Length - separator.Length, separator.Length);

      return sb.ToString();
    }

    public static string ToIndentedString<T>(this IEnumerable<T> collection, int indentSize = 4)
    {
      if (collection == null) throw new ArgumentNullException("collection");
      // Indent must be 1 to 10 spaces; with the default 4, {"a", "b"} becomes "    a" and "    b"
      // joined by Environment.NewLine, with no trailing newline.
      if (indentSize < 1 || 10 < indentSize) throw new ArgumentException("invalid indentSize", "indentSize");

      var indent = new string(Enumerable.Repeat(' ', indentSize).ToArray());

      return string.Join(Environment.NewLine, collection.Select(x => indent + x.ToString()).ToArray());
    }

    /// <summary>
    /// コレクションが一致するか状態を答える。
    /// 重複した要素は１つとして扱う。
    /// </summary>
    /// <typeparam name="T">要素の型</typeparam>
    /// <param name="first">comparing list 1.</param>
    /// <param name="second">comparing list 2.</param>
    /// <returns>true if both are equivalent.</returns>
    public static bool AreEquivalent<T>(this IEnumerable<T> first, IEnumerable<T> second)
    {
      if (first == null) throw new ArgumentNullException("first");
      if (second == null) throw new ArgumentNullException("second");

      // Except yields distinct elements, so duplicates and order are ignored: {1, 1, 2} and {2, 1}
      // are equivalent, {1, 2} and {1, 3} are not, and two empty sequences are equivalent.
      return (first.Except(second).Count() == 0) && (second.Except(first).Count() == 0);
    }

    /// <summary>
    /// コレクションが一致するか状態を答える。
    /// 要素の比較には指定したIEqualityComparerを使用する。
    /// </summary>
    /// <typeparam name="T">要素の型</typeparam>
    /// <param name="first">comparing list 1.</param>
    /// <param name="second">comparing list 2.</param>
    /// <param name="comparer">要素の比較に使用する比較子</param>
    /// <returns>true if both are equivalent.</returns>
    public static bool AreEquivalent<T>(this IEnumerable<T> first, IEnumerable<T> second, IEqualityComparer<T> comparer)
    {
      if (first == null) throw new ArgumentNullException("first");
      if (second == null) throw new ArgumentNullException("second");

      return (first.Except(second, comparer).Count() == 0) && (second.Except(first, comparer).Count() == 0);
    }

    /// <summary>
    /// Select is deferred, so the result is evaluated again on each enumeration and reflects later
    /// changes to the source.
    /// </summary>
    public static IEnumerable<T> Copy<T>(this IEnumerable<T> sequence)
    {
      return sequence.Select(elem => elem);
    }
  }
}
