using System.Collections.Generic;
using System.Linq;

namespace Brarovo.Framework.Common.Collections
{
    public static class EnumerableUtil
    {
        /// <summary>
        /// The sequence, or an empty one for null.
        /// </summary>
        public static IEnumerable<T> EmptyIfNull<T>(this IEnumerable<T> source)
        {
            return source ?? Enumerable.Empty<T>();
        }
    }
}
