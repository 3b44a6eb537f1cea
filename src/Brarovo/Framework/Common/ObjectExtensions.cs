using System.Collections.Generic;
using System.Linq;

namespace Brarovo.Framework.Common
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// True when the value equals one of the given values.
        /// </summary>
        public static bool In<T>(this T value, params T[] values)
        {
            return values.Contains(value);
        }

        /// <summary>
        /// True when the value equals none of the given values.
        /// </summary>
        public static bool NotIn<T>(this T value, params T[] values)
        {
            return !values.Contains(value);
        }

        /// <summary>
        /// A sequence of the one value.
        /// </summary>
        public static IEnumerable<T> AsSequence<T>(this T value)
        {
            yield return value;
        }
    }
}
