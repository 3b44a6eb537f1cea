using System;
using System.Collections.Generic;
using System.Linq;

namespace Brarovo.Framework.Common
{
    public static class CollectionHelper
    {
        /// <summary>
        /// Replaces the collection's content with the given items.
        /// </summary>
        public static void Set<T>(this ICollection<T> target, IEnumerable<T> items)
        {
            var newItems = items == null ? new List<T>() : items.ToList();
            target.Clear();
            foreach (var item in newItems)
            {
                target.Add(item);
            }
        }

        /// <summary>
        /// True when the collection has no item.
        /// </summary>
        public static bool IsEmpty<T>(this ICollection<T> source)
        {
            return source.Count == 0;
        }

        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source.ToList())
            {
                action(item);
            }
        }

        /// <summary>
        /// Calls the action with each item and its index.
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> source, Action<T, int> action)
        {
            var index = 0;
            foreach (var item in source.ToList())
            {
                action(item, index++);
            }
        }

        /// <summary>
        /// Adds each of the given items to the collection.
        /// </summary>
        public static void AddRange<T>(this ICollection<T> target, IEnumerable<T> items)
        {
            foreach (var item in items.ToList())
            {
                target.Add(item);
            }
        }

        /// <summary>
        /// Removes each of the given items from the collection.
        /// </summary>
        public static void RemoveAll<T>(this ICollection<T> target, IEnumerable<T> items)
        {
            Remove(target, items);
        }

        /// <summary>
        /// The index of the first item that matches; -1 when none does.
        /// </summary>
        public static int IndexOf<T>(this IList<T> source, Func<T, bool> predicate)
        {
            for (var i = 0; i < source.Count; i++)
            {
                if (predicate(source[i]))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Removes each of the given items from the collection.
        /// </summary>
        public static void Remove<T>(this ICollection<T> target, IEnumerable<T> items)
        {
            foreach (var item in items.ToList())
            {
                target.Remove(item);
            }
        }
    }
}
