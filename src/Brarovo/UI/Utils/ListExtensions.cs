using System;
using System.Collections.Generic;

namespace Brarovo.UI.Utils
{
    public static class ListExtensions
    {
        /// <summary>
        /// Sorts the list by the key of its items.
        /// </summary>
        public static void Sort<T, TKey>(this List<T> list, Func<T, TKey> keySelector)
        {
            var comparer = Comparer<TKey>.Default;
            list.Sort((item1, item2) => comparer.Compare(keySelector(item1), keySelector(item2)));
        }
    }
}
