/*
 * Lets the user tick which printout kinds to make for the selected documents, and choose whether
 * to preview or print them. Print drives the whole flow: the choice dialog, then the printer
 * dialog when printing, then each chosen item's settings, and only then the document load. Any
 * cancel or a null load stops it silently. Each chosen item makes a printout for each loaded
 * document, and the results go out as one accumulated report.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.UI.MultiPrintMenuItem;
using Brarovo.UI.PrintTemplates.src;

namespace Brarovo.UI.PrintTemplates.MultiPrintDialog
{
    /// <summary>
    /// Asks which printouts to make of the selected documents, then previews or prints them as one report.
    /// </summary>
    public class DocumentsMultiPrintDialog : Form
    {
        private CheckedListBox listItems;
        private Button buttonPreview;
        private Button buttonPrint;

        public DocumentsMultiPrintDialog(IList<AbstractMultiPrintItem> items, int documentCount)
        {
            InitializeComponent();
            foreach (var item in items)
            {
                listItems.Items.Add(item, true);
            }
            // The handler is attached after the items are added, so the initial ticks do not call
            // it; UpdateButtons sets the starting state instead.
            listItems.ItemCheck += listItems_ItemCheck;
            Text = string.Format("Print {0} document(s)", documentCount);
            UpdateButtons(listItems.CheckedItems.Count);
        }

        public IList<AbstractMultiPrintItem> SelectedItems
        {
            get { return listItems.CheckedItems.Cast<AbstractMultiPrintItem>().ToList(); }
        }

        /// <summary>
        /// Whether the user chose to print rather than preview.
        /// </summary>
        public bool ToPrinter { get; private set; }

        /// <summary>
        /// Asks the printouts, their settings and (to print) the printer, loads the documents and shows or prints them.
        /// </summary>
        public static void Print(IWin32Window owner, IList<AbstractMultiPrintItem> items, int documentCount,
            Func<IList<AbstractDocument>> loadDocuments)
        {
            IList<AbstractMultiPrintItem> selectedItems;
            bool toPrinter;
            using (var dialog = new DocumentsMultiPrintDialog(items, documentCount))
            {
                if (dialog.ShowDialog(owner) != DialogResult.OK)
                {
                    return;
                }
                selectedItems = dialog.SelectedItems;
                // The choices are copied out before the using block disposes the form.
                toPrinter = dialog.ToPrinter;
            }
            PrinterSettings printerSettings = null;
            if (toPrinter)
            {
                using (var printDialog = new PrintDialog { UseEXDialog = true })
                {
                    if (printDialog.ShowDialog(owner) != DialogResult.OK)
                    {
                        return;
                    }
                    printerSettings = printDialog.PrinterSettings;
                }
            }
            foreach (var item in selectedItems)
            {
                item.PrepareSettings(owner);
            }
            // The documents load only after every dialog has been confirmed, so a cancel never
            // costs a load.
            var documents = loadDocuments();
            if (documents == null)
            {
                return;
            }
            var containers = new List<IPrintTemplateContainer>();
            foreach (var item in selectedItems)
            {
                // Containers are grouped by printout kind, then by document: kinds A and B over
                // documents d1 and d2 give A(d1), A(d2), B(d1), B(d2). Null printouts are skipped.
                containers.AddRange(documents.Select(item.CreatePrinter).Where(container => container != null));
            }
            if (containers.Count == 0)
            {
                MessageBox.Show(owner, "There is nothing to print for the selected documents.", "Print",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            var report = new AccumulatorPrintTemplateContainer(containers, true, null);
            if (toPrinter)
            {
                PrintTemplateProvider.Instance.PrintReport(report, printerSettings);
            }
            else
            {
                PrintTemplateProvider.Instance.ShowReport(report, false);
            }
        }

        private void listItems_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the state changes, so CheckedItems still holds the old count.
            // Unticking one of 2 ticked items gives 2 + (0 - 1) = 1, and the buttons stay enabled.
            var change = (e.NewValue == CheckState.Checked ? 1 : 0) - (e.CurrentValue == CheckState.Checked ? 1 : 0);
            UpdateButtons(listItems.CheckedItems.Count + change);
        }

        private void UpdateButtons(int checkedCount)
        {
            buttonPreview.Enabled = buttonPrint.Enabled = checkedCount > 0;
        }

        /// <summary>
        /// Preview and Print both close the dialog with OK. Only Print's Click handler sets
        /// ToPrinter, and it runs before ShowDialog returns.
        /// </summary>
        private void InitializeComponent()
        {
            ClientSize = new Size(324, 180);
            listItems = new CheckedListBox
            {
                CheckOnClick = true,
                Location = new Point(12, 12),
                Size = new Size(300, 120),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
            };
            buttonPreview = new Button { Text = "Preview", DialogResult = DialogResult.OK, Location = new Point(12, 144) };
            buttonPrint = new Button { Text = "Print...", DialogResult = DialogResult.OK, Location = new Point(96, 144) };
            buttonPrint.Click += (sender, e) => ToPrinter = true;
            var buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(237, 144) };
            foreach (var button in new[] { buttonPreview, buttonPrint, buttonCancel })
            {
                button.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            }
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Controls.AddRange(new Control[] { listItems, buttonPreview, buttonPrint, buttonCancel });
            AcceptButton = buttonPreview;
            CancelButton = buttonCancel;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
