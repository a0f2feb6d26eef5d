/*
 * Merges two dictionaries into a new one, leaving both inputs unchanged; a key present in both
 * makes ToDictionary throw.
 */
using System.Collections.Generic;
using System.Linq;

namespace JalbeVio.Wrapper.Models
{
    public static class DictionaryExtensions
    {
        public static Dictionary<TKey, TValue> WithAll<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, Dictionary<TKey, TValue> otherDictionary)
        {
            var list = dictionary.ToList();
            list.AddRange(otherDictionary.ToList());
            return list.ToDictionary(pair => pair.Key, pair => pair.Value);
        }
    }
}
