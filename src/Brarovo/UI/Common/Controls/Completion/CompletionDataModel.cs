using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Brarovo.UI.Common.Controls.Completion
{
    /// <summary>
    /// A completion model over a list of items. Hard filters always apply; active soft filters narrow the list
    /// but let an item through when its text is typed in full.
    /// </summary>
    public abstract class CompletionDataModel : ICompletionDataModel
    {
        private readonly List<Func<object, bool>> activeSoftFilters = new List<Func<object, bool>>();

        public virtual IList<object> GetItems(string text, bool showDeletedOnExactText)
        {
            // Null text counts as empty, and surrounding spaces are ignored.
            var typed = (text ?? string.Empty).Trim();
            var items = new List<object>();
            foreach (var item in GetAllItems().Where(item => HardFilters.All(filter => filter.Matches(item))))
            {
                var itemText = GetItemText(item) ?? string.Empty;
                // An exact match skips the substring test and the soft filters. A deleted item is
                // shown only when it is an exact match and showDeletedOnExactText is set.
                var exact = typed.Length > 0 && MatchesExactly(item, typed);
                // Case-insensitive substring in the current culture; for example "sky" keeps
                // "Husky".
                if (typed.Length > 0 && !exact && itemText.IndexOf(typed, StringComparison.CurrentCultureIgnoreCase) < 0)
                {
                    continue;
                }
                if (IsDeleted(item) && !(exact && showDeletedOnExactText))
                {
                    continue;
                }
                if (!exact && activeSoftFilters.Any(filter => !filter(item)))
                {
                    continue;
                }
                items.Add(item);
            }
            return Sort(items).ToList();
        }

        public IList Data
        {
            // The values, through GetValue, of what empty text would list: no deleted items, all
            // filters applied. Recomputed on every read.
            get { return GetItems(string.Empty, false).Select(GetValue).ToList(); }
        }

        public abstract string GetItemText(object item);

        public virtual object GetValue(object item)
        {
            return item;
        }

        public abstract string GetDisplayText(object value);

        /// <summary>
        /// The filters that every item shown must pass.
        /// </summary>
        public List<CompletionDataFilter> HardFilters { get; } = new List<CompletionDataFilter>();

        public void AddHardFilter(string name, Func<object, bool> filter)
        {
            HardFilters.Add(new CompletionDataFilter(handler => name, filter));
        }

        /// <summary>
        /// A filter that narrows the list while active; an item typed in full passes it anyway.
        /// </summary>
        public void AddSoftFilter(bool active, string name, Func<object, bool> filter)
        {
            // An inactive soft filter is not kept at all.
            if (active)
            {
                activeSoftFilters.Add(filter);
            }
        }

        protected abstract IEnumerable<object> GetAllItems();

        /// <summary>
        /// Whether the typed text names the item in full (its shown value's text, or its list text).
        /// </summary>
        protected virtual bool MatchesExactly(object item, string text)
        {
            return string.Equals(GetDisplayText(GetValue(item)), text, StringComparison.CurrentCultureIgnoreCase)
                || string.Equals(GetItemText(item), text, StringComparison.CurrentCultureIgnoreCase);
        }

        protected virtual bool IsDeleted(object item)
        {
            return false;
        }

        protected virtual IEnumerable<object> Sort(IEnumerable<object> items)
        {
            // Ordered by list text in the current culture, ignoring case.
            return items.OrderBy(GetItemText, StringComparer.CurrentCultureIgnoreCase);
        }
    }
}
