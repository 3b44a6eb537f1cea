// Part of the stand-in for the DevExpress WinForms suite.
using System.Windows.Forms;

namespace DevExpress.XtraGrid
{
    public partial class GridControl
    {
        /// <summary>A double click on a row of the grid underneath is the grid control's DoubleClick.</summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            var grid = e.Control as DataGridView;
            if (grid != null)
            {
                grid.CellDoubleClick += (sender, args) =>
                {
                    // Only a double click on a row counts here; DevExpress raises DoubleClick for
                    // a double click anywhere in the grid.
                    if (args.RowIndex >= 0)
                    {
                        OnDoubleClick(args);
                    }
                };
            }
        }
    }
}
