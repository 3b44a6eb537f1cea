/*
 * Shows the incoming invoices passed in, in their given order, each as its creation date and
 * document caption. When the user confirms, it opens the chosen invoice through
 * StoreCommonInstance.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brarovo.Data;
using Brarovo.UI.Common;

namespace Brarovo.UI
{
    /// <summary>
    /// Lists the incoming invoices of an external order by date; Open (or a double click) opens the chosen one.
    /// </summary>
    public class EdiOpenInvoicesDialog : XtraForm
    {
        private ListBox listInvoices;
        private SimpleButton buttonOpen;
        private SimpleButton buttonCancel;

        private EdiOpenInvoicesDialog(IEnumerable<EdiIncomingInvoice> invoices)
        {
            InitializeComponent();
            foreach (var invoice in invoices)
            {
                listInvoices.Items.Add(invoice);
            }
            if (listInvoices.Items.Count > 0)
            {
                // The first invoice is selected up front, so Open works without a click.
                listInvoices.SelectedIndex = 0;
            }
        }

        public static void ShowDialog(IWin32Window owner, List<EdiIncomingInvoice> invoices)
        {
            using (var dialog = new EdiOpenInvoicesDialog(invoices))
            {
                // Only an OK result with a selected item opens anything; the dialog is disposed
                // either way.
                if (dialog.ShowDialog(owner) == DialogResult.OK && dialog.listInvoices.SelectedItem != null)
                {
                    StoreCommonInstance.INSTANCE.OpenInvoice((EdiIncomingInvoice)dialog.listInvoices.SelectedItem);
                }
            }
        }

        /// <summary>
        /// A double click on the list sets DialogResult to OK, which closes the modal dialog just
        /// as Open does.
        /// </summary>
        private void InitializeComponent()
        {
            listInvoices = new ListBox { Dock = DockStyle.Fill, FormattingEnabled = true };
            listInvoices.Format += (sender, e) =>
            {
                var invoice = (EdiIncomingInvoice)e.ListItem;
                e.Value = string.Format("{0:g}  {1}", invoice.DateCreated, invoice.DocumentFullCaption);
            };
            listInvoices.DoubleClick += (sender, e) => DialogResult = DialogResult.OK;
            buttonOpen = new SimpleButton { Text = "Open", DialogResult = DialogResult.OK, AutoSize = true };
            buttonCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, AutoSize = true };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.Add(buttonCancel);
            buttons.Controls.Add(buttonOpen);
            Controls.Add(listInvoices);
            Controls.Add(buttons);
            AcceptButton = buttonOpen;
            CancelButton = buttonCancel;
            Text = "Invoices of the order";
            ClientSize = new Size(420, 260);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
        }
    }
}
