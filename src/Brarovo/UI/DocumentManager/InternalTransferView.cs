/*
 * Edits an internal transfer's number, date, stores and processed flag, and lists its rows
 * read-only. SetData copies the document into the controls and binds its rows. The Save handler
 * writes the controls back into the same document object and sends it to the document service. On
 * success it shows the document the service returned and renames the tab. Both store lists are
 * filled once, in the constructor, with all stores not deleted.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Brarovo.Data;
using Brarovo.Framework.Data;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls.BrarovoGrid;

namespace Brarovo.UI.DocumentManager
{
    /// <summary>
    /// A plain view of an internal transfer: number, date, stores, status and rows; Save sends it to the server.
    /// </summary>
    public class InternalTransferView : XtraUserControl
    {
        private InternalTransfer document;
        private TextBox textNumber;
        private DateTimePicker dateIncoming;
        private ComboBox comboStoreFrom;
        private ComboBox comboStoreTo;
        private CheckBox checkProcessed;
        private GridControl gridControl;
        private GridView gridView;
        private SimpleButton buttonSave;
        private SimpleButton buttonTransactions;

        public InternalTransferView()
        {
            InitializeComponent();
            // One array serves both combos, so both offer the same stores.
            var stores = EntityManager.INSTANCE.GetAllNotDeleted<Store>().Cast<object>().ToArray();
            comboStoreFrom.Items.AddRange(stores);
            comboStoreTo.Items.AddRange(stores);
        }

        public void SetData(InternalTransfer transfer)
        {
            document = transfer;
            textNumber.Text = transfer.DocumentNumber;
            dateIncoming.Value = transfer.DateIncoming;
            comboStoreFrom.SelectedItem = transfer.StoreFrom;
            comboStoreTo.SelectedItem = transfer.StoreTo;
            // Only PROCESSED checks the box, and saving turns an unchecked box into PENDING, so
            // any other status is saved as PENDING.
            checkProcessed.Checked = transfer.Status == DocumentStatus.PROCESSED;
            gridControl.DataSource = transfer.Items;
            gridControl.RefreshDataSource();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // The edits go into the held document before the call, so they stay in that object
            // even when the save fails.
            document.DocumentNumber = textNumber.Text;
            document.DateIncoming = dateIncoming.Value;
            document.StoreFrom = comboStoreFrom.SelectedItem as Store;
            document.StoreTo = comboStoreTo.SelectedItem as Store;
            document.Status = checkProcessed.Checked ? DocumentStatus.PROCESSED : DocumentStatus.PENDING;
            var call = new AsyncCallHelper<AbstractDocument>(this);
            if (!call.Call(ServiceClientFactory.DocumentService.SaveDocument(document)))
            {
                return;
            }
            // The returned document replaces the held one, and the caption below uses its data.
            SetData((InternalTransfer)call.Value);
            TabManager.INSTANCE.SetCurrentTabCaption(document.DocumentFullCaption);
        }

        private static Label CreateLabel(string text)
        {
            return new Label { Text = text, AutoSize = true, Anchor = AnchorStyles.Left };
        }

        private void InitializeComponent()
        {
            textNumber = new TextBox { Width = 120 };
            dateIncoming = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 120 };
            comboStoreFrom = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 220 };
            comboStoreTo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 220 };
            checkProcessed = new CheckBox { Text = "Processed", AutoSize = true };
            buttonSave = new SimpleButton { Text = "Save", AutoSize = true };
            buttonSave.Click += buttonSave_Click;
            buttonTransactions = new SimpleButton { Text = "Show transactions", AutoSize = true };
            buttonTransactions.Click += (sender, e) => FinanceCommonInstance.INSTANCE.OpenAllTransactionsForDocument(document);

            var header = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 5, Padding = new Padding(4) };
            header.Controls.Add(CreateLabel("Number"), 0, 0);
            header.Controls.Add(textNumber, 1, 0);
            header.Controls.Add(CreateLabel("Date"), 2, 0);
            header.Controls.Add(dateIncoming, 3, 0);
            header.Controls.Add(CreateLabel("Store from"), 0, 1);
            header.Controls.Add(comboStoreFrom, 1, 1);
            header.Controls.Add(CreateLabel("Store to"), 2, 1);
            header.Controls.Add(comboStoreTo, 3, 1);
            header.Controls.Add(checkProcessed, 1, 2);
            header.Controls.Add(buttonSave, 3, 2);
            header.Controls.Add(buttonTransactions, 4, 2);

            gridControl = new GridControl { Dock = DockStyle.Fill };
            gridView = new GridView();
            gridControl.MainView = gridView;
            gridView.OptionsBehavior.Editable = false;
            gridView.AddReadOnlyColumn("Product", "Product");
            var columnAmount = gridView.AddReadOnlyColumn("Amount", "Amount");
            columnAmount.DisplayFormat.FormatType = FormatType.Numeric;
            columnAmount.DisplayFormat.FormatString = "0.###";
            gridView.AddReadOnlyColumn("AmountUnit", "Unit");

            Controls.Add(gridControl);
            Controls.Add(header);
            Name = "InternalTransferView";
            Size = new Size(800, 500);
        }
    }
}
