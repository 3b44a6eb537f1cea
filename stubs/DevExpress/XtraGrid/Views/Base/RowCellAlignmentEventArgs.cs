// Part of the stand-in for the DevExpress WinForms suite.
using System;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void RowCellAlignmentEventHandler(object sender, RowCellAlignmentEventArgs e);

    public partial class RowCellAlignmentEventArgs : EventArgs
    {
        public RowCellAlignmentEventArgs(int rowHandle, HorzAlignment horzAlignment)
        {
            RowHandle = rowHandle;
            HorzAlignment = horzAlignment;
        }

        public int RowHandle { get; }

        public HorzAlignment HorzAlignment { get; set; }
    }
}
