using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// A search box over a grid: the typed text focuses the first row that shows it in one of its visible columns;
    /// Enter or the search button goes on to the next such row.
    /// </summary>
    public class BrarovoGridSearchControl : XtraUserControl
    {
        private readonly ButtonEdit searchEdit;

        public BrarovoGridSearchControl()
        {
            searchEdit = new ButtonEdit { Dock = DockStyle.Fill };
            searchEdit.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Search));
            searchEdit.EditValueChanged += (sender, e) => FindRow(false);
            searchEdit.ButtonClick += (sender, e) => FindRow(true);
            searchEdit.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    FindRow(true);
                    e.Handled = true;
                }
            };
            Controls.Add(searchEdit);
            Height = searchEdit.Height;
        }

        /// <summary>
        /// The grid searched in.
        /// </summary>
        public Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGrid SourceGrid { get; set; }

        /// <summary>
        /// Default searches at each typed letter.
        /// </summary>
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }

        public bool AllowCustomSearch { get; set; }

        public bool AllowDeliverySearch { get; set; }

        /// <summary>
        /// Focuses the first row that shows the text, from the top or (next) after the focused row.
        /// </summary>
        private void FindRow(bool next)
        {
            var view = SourceGrid?.MainView as ColumnView;
            var text = searchEdit.Text.Trim();
            if (view == null || text.Length == 0 || view.RowCount == 0)
            {
                return;
            }
            var start = next && view.IsValidRowHandle(view.FocusedRowHandle) ? view.FocusedRowHandle + 1 : 0;
            for (var i = 0; i < view.RowCount; i++)
            {
                var handle = (start + i) % view.RowCount;
                if (view.VisibleColumns.Any(column => (view.GetRowCellDisplayText(handle, column) ?? string.Empty)
                        .IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0))
                {
                    view.FocusedRowHandle = handle;
                    return;
                }
            }
        }
    }
}
