/*
 * Shows a production act for editing. SetData binds the heading, the processed flag and the rows.
 * Save writes the status from the check box, sends the document to the server and closes the
 * current tab when the call succeeds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brarovo.Data;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.Common;

namespace Brarovo.UI
{
    /// <summary>
    /// A production act: its number, date, store and rows; Save stores it on the server (processed when ticked).
    /// </summary>
    public class ProductionDocumentForm : XtraUserControl
    {
        private ProductionDocument document;
        private Label labelHeading;
        private DataGridView gridItems;
        private CheckEdit checkEditProcessed;
        private SimpleButton buttonSave;

        public ProductionDocumentForm()
        {
            InitializeComponent();
        }

        public CheckEdit CheckEditProcessed
        {
            get { return checkEditProcessed; }
        }

        public void SetData(ProductionDocument productionDocument)
        {
            document = productionDocument;
            labelHeading.Text = string.Format("Production act No. {0} of {1:d}, store: {2}", document.DocumentNumber, document.DateIncoming, document.Store);
            // Any status other than PROCESSED shows as unchecked, and a later save then writes
            // PENDING.
            checkEditProcessed.Checked = document.Status == DocumentStatus.PROCESSED;
            gridItems.DataSource = document.DocItems;
        }

        public void SetFocus()
        {
            gridItems.Focus();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited, so a typed Amount reaches the bound rows before they
            // are sent.
            gridItems.EndEdit();
            document.Status = checkEditProcessed.Checked ? DocumentStatus.PROCESSED : DocumentStatus.PENDING;
            var helper = new AsyncCallHelper<AbstractDocument>(this);
            // When the call fails, the tab stays open with the edits in place.
            if (helper.Call(ServiceClientFactory.DocumentService.SaveDocument(document)))
            {
                TabManager.INSTANCE.DeleteCurrentTab();
            }
        }

        private void InitializeComponent()
        {
            labelHeading = new Label { Dock = DockStyle.Top, Height = 28, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(6, 0, 0, 0) };
            gridItems = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            gridItems.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Product", DataPropertyName = "Product", ReadOnly = true, FillWeight = 300 });
            gridItems.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Amount", DataPropertyName = "Amount" });
            gridItems.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Unit", DataPropertyName = "Unit", ReadOnly = true });
            gridItems.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Store", DataPropertyName = "Store", ReadOnly = true, FillWeight = 150 });
            checkEditProcessed = new CheckEdit { Text = "Processed", Width = 120, Dock = DockStyle.Left };
            buttonSave = new SimpleButton { Text = "Save", Width = 90, Dock = DockStyle.Right };
            buttonSave.Click += buttonSave_Click;
            var panelBottom = new Panel { Dock = DockStyle.Bottom, Height = 30, Padding = new Padding(4) };
            panelBottom.Controls.Add(checkEditProcessed);
            panelBottom.Controls.Add(buttonSave);
            Controls.Add(gridItems);
            Controls.Add(labelHeading);
            Controls.Add(panelBottom);
            Name = "ProductionDocumentForm";
            Size = new Size(800, 500);
        }
    }
}
