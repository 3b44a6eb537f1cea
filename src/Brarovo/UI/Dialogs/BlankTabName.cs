/*
 * Dialog that asks for the name and store of a production order blank tab, either a new tab or one
 * being renamed. Both public constructors go through the private one, which sets the caption and
 * fills the store list from the department. The Tab property then builds a tab from the trimmed
 * name, the chosen store, the number and any rows carried over.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Brarovo.Data;
using Brarovo.UI.Production;

namespace Brarovo.UI.Dialogs
{
    /// <summary>
    /// Asks the name and the store (one of the department's) of a new or renamed tab of a blank.
    /// </summary>
    public class BlankTabName : XtraForm
    {
        /// <summary>
        /// The tab number: the count passed by the caller for a new tab, the old tab's Num for a
        /// rename.
        /// </summary>
        private readonly int num;
        private readonly List<ProductionOrderBlankItem> items = new List<ProductionOrderBlankItem>();
        private TextEdit textName;
        private ComboBoxEdit comboStore;

        public BlankTabName(int tabCount, DepartmentEntity department) : this(department, Resources.BlankTabNameAddBookmark)
        {
            num = tabCount;
        }

        /// <summary>
        /// For a tab renamed: the new tab keeps its rows.
        /// </summary>
        public BlankTabName(ProductionOrderBlankTab tab, DepartmentEntity department) : this(department, Resources.BlankTabNameBookmarkEdit)
        {
            num = tab.Num;
            // The old tab's rows are kept here so that every tab built by Tab carries them.
            items.AddRange(tab.BlankItems);
            textName.Text = tab.Name;
            comboStore.SelectedItem = tab.Store;
        }

        private BlankTabName(DepartmentEntity department, string caption)
        {
            InitializeComponent();
            Text = caption;
            // Without a department the list is empty. Otherwise it holds the department's stores,
            // sorted by local name.
            var stores = department == null ? new List<Store>() : department.GetDepartmentStoresByHierarchy().OrderBy(store => store.NameLocal).ToList();
            comboStore.Properties.Items.AddRange(stores.Cast<object>().ToArray());
            // The first store is preselected. With no stores the combo is disabled and shows a
            // note instead.
            if (stores.Count > 0)
            {
                comboStore.SelectedIndex = 0;
            }
            else
            {
                comboStore.Properties.NullText = Resources.BlankTabNameNoStores;
                comboStore.Enabled = false;
            }
        }

        /// <summary>
        /// The tab as the user named it.
        /// </summary>
        public ProductionOrderBlankTab Tab
        {
            get
            {
                // Each read builds a new tab object; the store is null when nothing is selected.
                var tab = new ProductionOrderBlankTab(textName.Text.Trim(), comboStore.SelectedItem as Store, num);
                tab.BlankItems.AddRange(items);
                return tab;
            }
        }

        private void InitializeComponent()
        {
            textName = new TextEdit { Location = new Point(100, 12), Size = new Size(210, 20) };
            textName.Properties.MaxLength = 100;
            comboStore = new ComboBoxEdit { Location = new Point(100, 40), Size = new Size(210, 20) };
            comboStore.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            var buttonOk = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(154, 76), Size = new Size(75, 24) };
            var buttonCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(235, 76), Size = new Size(75, 24) };
            Controls.AddRange(new Control[]
            {
                new LabelControl { Text = "Name", Location = new Point(12, 15) },
                textName,
                new LabelControl { Text = "Store", Location = new Point(12, 43) },
                comboStore,
                buttonOk,
                buttonCancel
            });
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            ClientSize = new Size(322, 112);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
