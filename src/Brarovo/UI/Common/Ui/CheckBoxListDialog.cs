/*
 * Lists items in a CheckedListBox with OK and Cancel as accept and cancel buttons, so Enter and
 * Escape close the dialog with the matching DialogResult. The caller fills DataSource, may
 * pre-check items by index, shows the dialog and then reads CheckedItems.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Brarovo.UI.Common.Ui
{
    /// <summary>
    /// Asks which of a list's items to take: a list of check boxes with OK and Cancel.
    /// </summary>
    public class CheckBoxListDialog : Form
    {
        private CheckedListBox listItems;

        public CheckBoxListDialog(string caption)
        {
            InitializeComponent();
            Text = caption;
        }

        /// <summary>
        /// The property of the items shown.
        /// </summary>
        public string DisplayMember
        {
            get { return listItems.DisplayMember; }
            set { listItems.DisplayMember = value; }
        }

        public IEnumerable DataSource
        {
            set
            {
                // A new source replaces the items, and with them all their checks.
                listItems.Items.Clear();
                foreach (var item in value)
                {
                    listItems.Items.Add(item);
                }
            }
        }

        public IList CheckedItems
        {
            // A copy taken now; checking items later does not change it.
            get { return new ArrayList(listItems.CheckedItems); }
        }

        public void SetItemCheckState(int index, CheckState state)
        {
            listItems.SetItemCheckState(index, state);
        }

        private void InitializeComponent()
        {
            ClientSize = new Size(324, 240);
            listItems = new CheckedListBox
            {
                CheckOnClick = true,
                Location = new Point(12, 12),
                Size = new Size(300, 180),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
            };
            var buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(156, 204), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            var buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(237, 204), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Controls.AddRange(new Control[] { listItems, buttonOk, buttonCancel });
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
