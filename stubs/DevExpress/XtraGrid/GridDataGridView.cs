// Part of the stand-in for the DevExpress WinForms suite.
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>The DataGridView a GridControl shows its rows in; keys go to the main view first.</summary>
    internal sealed partial class GridDataGridView : DataGridView
    {
        private readonly GridControl owner;

        public GridDataGridView(GridControl owner)
        {
            this.owner = owner;
            DoubleBuffered = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            AutoGenerateColumns = false;
            ReadOnly = true;
            EditMode = DataGridViewEditMode.EditProgrammatically;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            RowHeadersVisible = false;
            BackgroundColor = System.Drawing.SystemColors.Window;
            StandardTab = false;
        }

        /// <summary>Mono's DataGridView moves its current cell to the first one when its binding context changes; the view puts it back.</summary>
        protected override void OnBindingContextChanged(System.EventArgs e)
        {
            var view = owner.MainView as GridView;
            if (view == null)
            {
                base.OnBindingContextChanged(e);
                return;
            }
            view.RunWithoutUserFocus(() => base.OnBindingContextChanged(e));
        }

        /// <summary>Mono's DataGridView selects the row under any click; a right click on a selected row keeps the selection.</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            var hit = HitTest(e.X, e.Y);
            var selected = e.Button == MouseButtons.Right && hit.RowIndex >= 0 && Rows[hit.RowIndex].Selected
                ? SelectedRows.Cast<DataGridViewRow>().ToList() : null;
            base.OnMouseDown(e);
            selected?.ForEach(row => row.Selected = true);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            var view = owner.MainView as GridView;
            if (view != null && view.ProcessGridKey(keyData))
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
