using System;
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Util.Collection
{
  public static class CollectionExtension
  {
    /// <summary>
    /// コレクションに含まれていない場合は要素を追加します。
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="hashset">判定対象のコレクション。</param>
    /// <param name="item">追加するかを判定する要素。</param>
    /// <returns>追加結果。</returns>
    public static Boolean AddIfNotContains<T>(this ICollection<T> hashset, T item)
    {
      if (hashset == null) throw new ArgumentNullException("hashset");

      // Contains then Add is two steps, so concurrent callers need their own locking.
      if (hashset.Contains(item))
      {
        return false;
      }

      hashset.Add(item);

      return true;
    }

    public static Boolean RemoveIfContains<T>(this ICollection<T> hashset, T item)
    {
      if (hashset == null) throw new ArgumentNullException("hashset");

      if (hashset.Contains(item) == false)
      {
        return false;
      }

      // Returns Remove's own result, which is false only if the item vanished in between.
      return hashset.Remove(item);
    }

    /// <summary>
    /// Gets the value for the key, creating and registering a new instance when the key does not exist.
    /// </summary>
    /// <typeparam name="K">要素のkey。DictionaryのTkey</typeparam>
    /// <typeparam name="IV">要素のvalue。Dictionaryの値を継承or実装してるinterfaceを指定。</typeparam>
    /// <typeparam name="DV">Dictionaryの値の継承先型</typeparam>
    /// <param name="dictionary">要素を作る、１つの辞書</param>
    /// <param name="key">要素検索or追加キー値</param>
    /// <returns>要素値</returns>
    /// <example>
    /// e.g. D&lt;string, ISomething&gt; indirect = new D&lt;string, ISomething&gt;();
    /// D direct = indirect.CreateValueIfNotContains&lt;string, ISomething, CSomething&gt;("abc");
    /// ISomething indirectObject = indirect["key"];
    /// </example>
    public static DV CreateValueIfNotContains<K, IV, DV>
      (this IDictionary<K, IV> dictionary, K key)
      where DV : class, IV, new()
    {
      ArgumentChecker.CheckNull(dictionary, "dictionary");

      // Key absent: a DV is created and stored; key present: the stored value is returned as is.
      if (!dictionary.ContainsKey(key))
      {
        dictionary[key] = new DV();
      }

      // If the stored value is not a DV, as returns null instead of throwing.
      return dictionary[key] as DV;
    }

    /// <summary>
    /// Craetes the value if not contains.
    /// </summary>
    /// <typeparam name="K">要素のkey。DictionaryのTkey</typeparam>
    /// <typeparam name="IV">要素のvalue。Dictionaryの値を継承or実装してるinterfaceを指定</typeparam>
    /// <typeparam name="DV">Dictionaryの値の継承先型</typeparam>
    /// <param name="dictionary">要素を作る、１つの辞書</param>
    /// <param name="key">要素検索or追加キー値</param>
    /// <param name="func">The function.</param>
    /// <returns>要素値</returns>
    /// <example>
    /// e.g. D&lt;string, ISomething&gt; indirect = new D&lt;string, ISomething&gt;();
    /// D direct = indirect.CreateValueIfNotContains&lt;string, INterface, Deriavtive&gt;("aaa", delegate() {return new Deriavtive(0); } );
    /// 
    /// or
    /// 
    /// D&lt;string, INterface&gt; indirect = new D&lt;string, INterface&gt;();
    /// D direct = indirect.CreateValueIfNotContains&lt;string, INterface, Deriavtive&gt;("pmp", ()=> new Deriavtive(0) );
    /// 
    /// or
    /// 
    /// D&lt;string, INterface&gt; indirect = new D&lt;string, INterface&gt;();
    /// D value = indirect.CreateValueIfNotContains&lt;string, INterface, Deriavtive&gt;("pmp", ()=> direct);
    /// 
    /// ISomething indirectObject = indirect["key"];
    /// </example>
    public static DV CreateValueIfNotContains<K, IV, DV>
      (this IDictionary<K, IV> dictionary, K key, CreateInstanceDelegate<DV> func)
      where DV : class, IV
    {
      ArgumentChecker.CheckNull(dictionary, "dictionary");
      ArgumentChecker.CheckNull(func, "func");

      if (!dictionary.ContainsKey(key))
      {
        // func is called only when the key is missing; a null result is stored and returned as
        // null.
        dictionary[key] = func();
      }

      return dictionary[key] as DV;
    }

    /// <summary>
    /// <para>Get the value from the given dictionary for the given key when the register exists.</para>
    /// <para>Create, register and get the empty instance for the given key when the register does not exist.</para>
    /// </summary>
    /// <typeparam name="K">要素のkey。DictionaryのTkey</typeparam>
    /// <typeparam name="V">インスタンスの生成が出来るか検査＝empty instance.</typeparam>
    /// <param name="dictionary">Get brought dictionary.</param>
    /// <param name="key">要素検索or追加キー値</param>
    /// <returns>要素値</returns>
    /// <example>
    /// e.g. D&lt;string, V&gt; indirect = new D&lt;string, V&gt;();
    /// ISomething indirectObject = indirect["key"];
    /// </example>
    public static V CreateValueIfNotContains<K, V>(this IDictionary<K, V> dictionary, K key) where V : new()
    {
      ArgumentChecker.CheckNull(dictionary, "dictionary");

      if (!dictionary.ContainsKey(key))
      {
        // For value types this stores the default value; a present key is never overwritten.
        dictionary[key] = new V();
      }

      return dictionary[key];
    }

  }
}
