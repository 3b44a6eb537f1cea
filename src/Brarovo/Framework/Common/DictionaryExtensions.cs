using System.Collections.Generic;

namespace Brarovo.Framework.Common
{
    public static class DictionaryExtensions
    {
        /// <summary>
        /// The value of the key, or the default value when the key is missing.
        /// </summary>
        public static TValue GetOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue = default(TValue))
        {
            TValue value;
            return dictionary.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void AddRange<TKey, TValue>(this IDictionary<TKey, TValue> target, IEnumerable<KeyValuePair<TKey, TValue>> items)
        {
            foreach (var item in items)
            {
                target.Add(item.Key, item.Value);
            }
        }
    }
}
