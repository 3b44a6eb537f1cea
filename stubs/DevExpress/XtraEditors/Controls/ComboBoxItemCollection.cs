// Part of the stand-in for the DevExpress WinForms suite.
using System;
using System.Collections;
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>The items of a combo box; editors showing them reload when it changes.</summary>
    public partial class ComboBoxItemCollection : Collection<object>
    {
        private int updateCount;

        internal event EventHandler Changed;

        public void AddRange(ICollection items)
        {
            BeginUpdate();
            try
            {
                foreach (var item in items)
                {
                    Add(item);
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>
        /// These are private here, unlike DevExpress, where callers batch edits with BeginUpdate
        /// and EndUpdate; only AddRange batches, and it raises Changed once when it ends.
        /// </summary>
        private void BeginUpdate()
        {
            updateCount++;
        }

        private void EndUpdate()
        {
            updateCount--;
            OnChanged();
        }

        protected override void InsertItem(int index, object item)
        {
            base.InsertItem(index, item);
            OnChanged();
        }

        protected override void SetItem(int index, object item)
        {
            base.SetItem(index, item);
            OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            OnChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            OnChanged();
        }

        private void OnChanged()
        {
            if (updateCount == 0)
            {
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
