/*
 * Read-only grid of the store transactions a document made, under a caption with the document's
 * full caption. SetData sets the caption, adding a note when the list is empty, and binds the
 * list. Columns read nested properties such as the store's local name, and show amounts with up to
 * three decimals and sums with two.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Brarovo.Data;
using Brarovo.UI.Common.Controls.BrarovoGrid;

namespace Brarovo.UI.DocumentManager
{
    /// <summary>
    /// The store transactions that a document made: date, store, product, amount and sum.
    /// </summary>
    public class DocumentTransactionsControl : XtraUserControl
    {
        private Label labelCaption;
        private GridControl gridControl;
        private GridView gridView;

        public DocumentTransactionsControl()
        {
            InitializeComponent();
        }

        public void SetData(AbstractDocument document, List<StoreTransaction> transactions)
        {
            // The list must not be null, since its Count picks the caption; an empty list still
            // binds and shows the note.
            labelCaption.Text = transactions.Count == 0
                ? document.DocumentFullCaption + ": the document made no store transactions."
                : document.DocumentFullCaption;
            gridControl.DataSource = transactions;
            // Refreshing makes the grid show the current content even when the same list object is
            // set again.
            gridControl.RefreshDataSource();
        }

        private void InitializeComponent()
        {
            labelCaption = new Label { Dock = DockStyle.Top, Height = 28, Padding = new Padding(4, 6, 4, 0) };
            gridControl = new GridControl { Dock = DockStyle.Fill };
            gridView = new GridView();
            gridControl.MainView = gridView;
            gridView.OptionsBehavior.Editable = false;
            gridView.AddReadOnlyColumn("Date", "Date");
            gridView.AddReadOnlyColumn("DocumentNumber", "Document");
            gridView.AddReadOnlyColumn("Store.NameLocal", "Store");
            gridView.AddReadOnlyColumn("Product.NameLocal", "Product");
            var columnAmount = gridView.AddReadOnlyColumn("Amount", "Amount");
            columnAmount.DisplayFormat.FormatType = FormatType.Numeric;
            columnAmount.DisplayFormat.FormatString = "0.###";
            var columnSum = gridView.AddReadOnlyColumn("Sum", "Sum");
            columnSum.DisplayFormat.FormatType = FormatType.Numeric;
            columnSum.DisplayFormat.FormatString = "0.00";
            Controls.Add(gridControl);
            Controls.Add(labelCaption);
            Name = "DocumentTransactionsControl";
            Size = new Size(800, 400);
        }
    }
}
