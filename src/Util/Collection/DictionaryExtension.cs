using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Util.Collection
{
  /// <summary>
  /// Groups values into a per-key collection, creating the collection on first use.
  /// </summary>
  static class DictionaryExtension
  {
    /// <summary>
    /// Adds the value to the value list of the given key.
    /// </summary>
    /// <typeparam name="TKey">The type of the key.</typeparam>
    /// <typeparam name="TCollection">The type of the collection (must be list).</typeparam>
    /// <typeparam name="TValue">The type of the value.</typeparam>
    /// <param name="dict">The dictionary.</param>
    /// <param name="key">The key to which the value is added.</param>
    /// <param name="value">The value, which is added to the collection.</param>
    public static void AddForValueList<TKey, TCollection, TValue>(this IDictionary<TKey, TCollection> dict, TKey key, TValue value)
      where TCollection : ICollection<TValue>, new()
    {
      TCollection collection;
      // A key present with a null collection is not replaced, so the Add below would throw.
      if (dict.TryGetValue(key, out collection) == false)
      {
        collection = new TCollection();
        // The new collection is registered before the value is added, so the dictionary always
        // holds the instance that received it.
        dict.Add(key, collection);
      }
      collection.Add(value);
    }

    /// <summary>
    /// Adds the value to the value list of the given key.
    /// </summary>
    /// <typeparam name="TKey">The type of the key.</typeparam>
    /// <typeparam name="TValue">The type of the value.</typeparam>
    /// <param name="dict">The dictionary.</param>
    /// <param name="key">The key.</param>
    /// <param name="value">The value.</param>
    public static void AddForValueList<TKey, TValue>(this IDictionary<TKey, IList<TValue>> dict, TKey key, TValue value)
    {
      // Separate overload because IList<TValue> has no new() constraint; a List<TValue> is created
      // instead.
      IList<TValue> values;
      if (dict.TryGetValue(key, out values) == false)
      {
        values = new List<TValue>();
        dict.Add(key, values);
      }
      // Duplicate values are kept; the list does not deduplicate.
      values.Add(value);
    }
  }
}
