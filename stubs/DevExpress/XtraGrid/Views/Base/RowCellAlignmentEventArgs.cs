// Part of the stand-in for the DevExpress WinForms suite.
using System;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void RowCellAlignmentEventHandler(object sender, RowCellAlignmentEventArgs e);

    public partial class RowCellAlignmentEventArgs : EventArgs
    {
        public RowCellAlignmentEventArgs(int rowHandle, GridColumn column, HorzAlignment horzAlignment)
        {
            RowHandle = rowHandle;
            Column = column;
            HorzAlignment = horzAlignment;
        }

        public int RowHandle { get; }

        public GridColumn Column { get; }

        public HorzAlignment HorzAlignment { get; set; }
    }
}
