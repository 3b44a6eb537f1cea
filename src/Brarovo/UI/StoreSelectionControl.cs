/*
 * Lets the user pick several stores through a button and a drop-down of check items. InitData
 * loads and sorts the stores and trims the selection to them. ShowMenu rebuilds the menu from the
 * current selection. Every change goes through the SelectedItems setter, which refreshes the
 * button text and raises Changed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brarovo.Data;
using Brarovo.Framework.Data;

namespace Brarovo.UI
{
    /// <summary>
    /// Chooses several stores: a button that shows the chosen ones and opens a menu of stores to check.
    /// </summary>
    public class StoreSelectionControl : XtraUserControl
    {
        private readonly Button button;
        private readonly ContextMenuStrip menu;
        /// <summary>
        /// Kept in the order the stores were picked. Only this control changes it, since
        /// SelectedItems hands out copies.
        /// </summary>
        private readonly List<Store> selectedItems = new List<Store>();
        private List<Store> stores = new List<Store>();

        public StoreSelectionControl()
        {
            menu = new ContextMenuStrip();
            button = new Button { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
            button.Click += (sender, e) => ShowMenu();
            Controls.Add(button);
            Size = new Size(250, 24);
            UpdateText();
        }

        /// <summary>
        /// Raised when the chosen stores change.
        /// </summary>
        public event EventHandler Changed;

        /// <summary>
        /// Whether the menu offers "Select all".
        /// </summary>
        public bool IsNeedSelectAll { get; set; }

        /// <summary>
        /// Whether all the stores are chosen when the data is loaded.
        /// </summary>
        public bool NeedCheckAll { get; set; }

        public IEnumerable<Store> SelectedItems
        {
            get { return selectedItems.ToList(); }
            set
            {
                selectedItems.Clear();
                selectedItems.AddRange(value ?? Enumerable.Empty<Store>());
                UpdateText();
                // Raised on every assignment, even when the chosen stores stay the same.
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Loads the stores to choose from.
        /// </summary>
        public void InitData(bool includeDeleted)
        {
            stores = EntityManager.INSTANCE.GetAll<Store>(store => includeDeleted || !store.Deleted).OrderBy(store => store.NameLocal).ToList();
            // With NeedCheckAll, every loaded store is chosen. Without it, only earlier choices
            // that are still among the loaded stores are kept, so a deleted store drops out when
            // includeDeleted is false.
            SelectedItems = NeedCheckAll ? stores : selectedItems.Where(stores.Contains).ToList();
        }

        public void ShowMenu()
        {
            // Rebuilt on each opening so the checks match any selection changes made in code since
            // the last one.
            menu.Items.Clear();
            if (IsNeedSelectAll)
            {
                menu.Items.Add("Select all", null, (sender, e) => SelectedItems = stores);
            }
            foreach (var store in stores)
            {
                var item = new ToolStripMenuItem(store.NameLocal) { Checked = selectedItems.Contains(store), CheckOnClick = true, Tag = store };
                // Subscribed after Checked is set in the initializer, so building the menu raises
                // no change.
                item.CheckedChanged += (sender, e) =>
                {
                    var checkedItem = (ToolStripMenuItem)sender;
                    // Checking appends the store at the end of the selection; unchecking removes
                    // every entry equal to it.
                    SelectedItems = checkedItem.Checked
                        ? selectedItems.Concat(new[] { (Store)checkedItem.Tag }).ToList()
                        : selectedItems.Where(selected => !Equals(selected, checkedItem.Tag)).ToList();
                };
                menu.Items.Add(item);
            }
            menu.Show(button, new Point(0, button.Height));
        }

        private void UpdateText()
        {
            button.Text = string.Join(", ", selectedItems.Select(store => store.NameLocal));
        }
    }
}
