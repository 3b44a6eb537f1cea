// Part of the stand-in for the DevExpress WinForms suite.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>A CheckedListBox over Items; ItemCheck is raised once the item holds its new check state.</summary>
    public partial class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        private bool loading;

        public CheckedListBoxControl()
        {
            Items.Changed += (sender, e) => LoadItems();
        }

        public new event Controls.ItemCheckEventHandler ItemCheck;

        /// <summary>
        /// This hides the WinForms Items, but DevExpress's own control is not a WinForms
        /// CheckedListBox, so here the inherited members stay reachable through base references.
        /// </summary>
        public new CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnItemCheck(System.Windows.Forms.ItemCheckEventArgs ice)
        {
            base.OnItemCheck(ice);
            if (loading)
            {
                return;
            }
            Items[ice.Index].CheckState = ice.NewValue;
            ItemCheck?.Invoke(this, new Controls.ItemCheckEventArgs(ice.Index, ice.NewValue));
        }

        private void LoadItems()
        {
            loading = true;
            base.Items.Clear();
            foreach (var item in Items)
            {
                base.Items.Add(item, item.CheckState);
            }
            loading = false;
        }
    }
}
