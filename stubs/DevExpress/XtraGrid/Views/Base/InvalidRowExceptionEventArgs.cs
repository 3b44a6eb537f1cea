// Part of the stand-in for the DevExpress WinForms suite.
using System;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void InvalidRowExceptionEventHandler(object sender, InvalidRowExceptionEventArgs e);

    /// <summary>Tells that a row failed ValidateRow; with ExceptionMode Ignore a new row is dropped, otherwise it stays to be fixed.</summary>
    public partial class InvalidRowExceptionEventArgs : EventArgs
    {
        public InvalidRowExceptionEventArgs(int rowHandle)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; }

        public ExceptionMode ExceptionMode { get; set; }
    }
}
