using System.Collections.Generic;
using System.Linq;

namespace Brarovo.Common
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// True when the sequence has no element.
        /// </summary>
        public static bool IsEmpty<T>(this IEnumerable<T> source)
        {
            return !source.Any();
        }
    }
}
