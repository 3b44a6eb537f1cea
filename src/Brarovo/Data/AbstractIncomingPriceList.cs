/*
 * A dated price list that keeps its rows in Items. ContainsDate compares only date parts, so a
 * list from 1 March to 31 March contains 31 March 23:59, and a null DateTo leaves it open.
 * AllNotDeletedItems returns a new list of the rows not flagged Deleted.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brarovo.Data
{
    /// <summary>
    /// An incoming price list valid from DateFrom to DateTo (open when null), both days included.
    /// </summary>
    public abstract class AbstractIncomingPriceList<T> : PersistedEntity where T : AbstractIncomingPriceListItem
    {
        protected AbstractIncomingPriceList(Guid id, DateTime dateFrom, DateTime? dateTo) : base(id)
        {
            DateFrom = dateFrom;
            DateTo = dateTo;
            Items = new List<T>();
        }

        public DateTime DateFrom { get; private set; }

        public DateTime? DateTo { get; private set; }

        public List<T> Items { get; private set; }

        public bool ContainsDate(DateTime date)
        {
            return DateFrom.Date <= date.Date && (DateTo == null || date.Date <= DateTo.Value.Date);
        }

        public IEnumerable<T> AllNotDeletedItems()
        {
            // ToList takes a snapshot, so later changes to Items do not show in the returned list.
            return Items.Where(item => !item.Deleted).ToList();
        }
    }
}
