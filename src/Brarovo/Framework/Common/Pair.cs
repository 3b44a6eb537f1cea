/*
 * Two typed values compared by value: pairs are equal when both parts are equal, so equal pairs
 * give equal hashes and can serve as dictionary keys.
 */
namespace Brarovo.Framework.Common
{
    /// <summary>
    /// Two typed values kept together (a product and its amount...).
    /// </summary>
    public class Pair<T1, T2>
    {
        public Pair(T1 first, T2 second)
        {
            First = first;
            Second = second;
        }

        public T1 First { get; private set; }

        public T2 Second { get; private set; }

        public override bool Equals(object obj)
        {
            var other = obj as Pair<T1, T2>;
            // An object of another type, or a Pair with other type arguments, casts to null and so
            // is never equal.
            return other != null && Equals(First, other.First) && Equals(Second, other.Second);
        }

        public override int GetHashCode()
        {
            // A null part counts as 0; multiplying by 397 keeps swapped parts apart.
            return ((First == null ? 0 : First.GetHashCode()) * 397) ^ (Second == null ? 0 : Second.GetHashCode());
        }
    }
}
