/*
 * Pairs a name source with a predicate over completion items: Matches applies the predicate to the
 * item given, while Name calls nameGetter with the filter itself rather than with an item.
 */
using System;

namespace Brarovo.UI.Common.Controls.Completion
{
    /// <summary>
    /// A named filter of the items of a completion edit.
    /// </summary>
    public class CompletionDataFilter
    {
        private readonly Func<object, string> nameGetter;
        private readonly Func<object, bool> filter;

        public CompletionDataFilter(Func<object, string> nameGetter, Func<object, bool> filter)
        {
            this.nameGetter = nameGetter;
            this.filter = filter;
        }

        public string Name
        {
            get { return nameGetter(this); }
        }

        public bool Matches(object item)
        {
            return filter(item);
        }
    }
}
