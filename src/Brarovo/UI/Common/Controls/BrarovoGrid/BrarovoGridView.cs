using System;
using DevExpress.XtraGrid.Views.Grid;

namespace Brarovo.UI.Common.Controls.BrarovoGrid
{
    /// <summary>
    /// The row that has the focus now.
    /// </summary>
    public class FocusedDataRecordChangedEventArgs : EventArgs
    {
        public FocusedDataRecordChangedEventArgs(int focusedRowHandle)
        {
            FocusedRowHandle = focusedRowHandle;
        }

        public int FocusedRowHandle { get; private set; }
    }

    /// <summary>
    /// The table view of a BrarovoGrid; AllowCopy, AllowCut and AllowPaste say which clipboard actions its grid offers.
    /// FocusedDataRecordChanged tells when another row gets the focus.
    /// </summary>
    public class BrarovoGridView : GridView
    {
        public BrarovoGridView()
        {
            FocusedRowChanged += (sender, e) => FocusedDataRecordChanged?.Invoke(this, new FocusedDataRecordChangedEventArgs(e.FocusedRowHandle));
        }

        public event EventHandler<FocusedDataRecordChangedEventArgs> FocusedDataRecordChanged;

        public bool AllowCopy { get; set; }

        public bool AllowCut { get; set; }

        public bool AllowPaste { get; set; }

        /// <summary>
        /// The title written above the rows when the grid is exported to Excel (none when empty).
        /// </summary>
        public string ExcelExportGridHeader { get; set; }
    }
}
