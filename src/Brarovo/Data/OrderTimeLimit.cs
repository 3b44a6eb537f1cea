using System;

namespace Brarovo.Data
{
    /// <summary>
    /// A time limit for orders: until the time of day, Days days before the order date. A limit is earlier than
    /// another when it falls earlier before the same order date.
    /// </summary>
    public class OrderTimeLimit
    {
        public OrderTimeLimit(DateTime time, int days)
        {
            Time = time;
            Days = days;
        }

        public DateTime? Time { get; private set; }

        public int? Days { get; private set; }

        /// <summary>
        /// The limit's moment from the start of the order date (negative before it).
        /// </summary>
        private TimeSpan Offset
        {
            get { return (Time ?? new DateTime()).TimeOfDay - TimeSpan.FromDays(Days ?? 0); }
        }

        public static bool operator <(OrderTimeLimit left, OrderTimeLimit right)
        {
            return left.Offset < right.Offset;
        }

        public static bool operator >(OrderTimeLimit left, OrderTimeLimit right)
        {
            return left.Offset > right.Offset;
        }

        public static bool operator <=(OrderTimeLimit left, OrderTimeLimit right)
        {
            return left.Offset <= right.Offset;
        }

        public static bool operator >=(OrderTimeLimit left, OrderTimeLimit right)
        {
            return left.Offset >= right.Offset;
        }

        public override bool Equals(object obj)
        {
            var other = obj as OrderTimeLimit;
            return other != null && other.Offset == Offset;
        }

        public override int GetHashCode()
        {
            return Offset.GetHashCode();
        }
    }
}
