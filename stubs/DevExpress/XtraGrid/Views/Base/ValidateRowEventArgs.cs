// Part of the stand-in for the DevExpress WinForms suite.
using System;

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);

    /// <summary>Asks whether a row may be ended; the handler sets Valid to false to keep it open.</summary>
    public partial class ValidateRowEventArgs : EventArgs
    {
        public ValidateRowEventArgs(int rowHandle)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; }

        public bool Valid { get; set; } = true;
    }
}
