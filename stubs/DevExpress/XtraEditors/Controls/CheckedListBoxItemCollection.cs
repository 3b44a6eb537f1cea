// Part of the stand-in for the DevExpress WinForms suite.
using System;
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>The items of a CheckedListBoxControl; the control shows them again when items are added or cleared.</summary>
    public partial class CheckedListBoxItemCollection : Collection<CheckedListBoxItem>
    {
        internal event EventHandler Changed;

        /// <summary>Adds an item, or an item for a value.</summary>
        public void Add(object value)
        {
            base.Add(value as CheckedListBoxItem ?? new CheckedListBoxItem(value, null));
        }

        public void Add(object value, string description)
        {
            base.Add(new CheckedListBoxItem(value, description));
        }

        protected override void InsertItem(int index, CheckedListBoxItem item)
        {
            base.InsertItem(index, item);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
