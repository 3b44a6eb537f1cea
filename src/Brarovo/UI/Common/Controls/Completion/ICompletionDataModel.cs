using System.Collections;
using System.Collections.Generic;

namespace Brarovo.UI.Common.Controls.Completion
{
    /// <summary>
    /// What a completion edit offers: the items that match the typed text, the value each one stands for,
    /// and the text shown for a value.
    /// </summary>
    public interface ICompletionDataModel
    {
        /// <summary>
        /// The items whose text contains the typed text (all for an empty text), filtered and in order.
        /// Deleted items are only offered when their text is typed in full and showDeletedOnExactText is set.
        /// </summary>
        IList<object> GetItems(string text, bool showDeletedOnExactText);

        /// <summary>
        /// The text of an item in the drop-down list.
        /// </summary>
        string GetItemText(object item);

        /// <summary>
        /// The edit value an item stands for.
        /// </summary>
        object GetValue(object item);

        /// <summary>
        /// The text the edit shows for a value.
        /// </summary>
        string GetDisplayText(object value);

        /// <summary>
        /// The values of all the items offered (for an empty text).
        /// </summary>
        IList Data { get; }

        List<CompletionDataFilter> HardFilters { get; }
    }
}
