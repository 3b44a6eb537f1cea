using System;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace Brarovo.UI.Common.Controls.BrarovoGrid
{
    /// <summary>
    /// The banded view of a BrarovoGrid: column groups under nested bands. AllowCut and AllowPaste say which
    /// clipboard actions its grid offers; FocusedDataRecordChanged tells when another row gets the focus.
    /// </summary>
    public class BrarovoBandedGridView : BandedGridView
    {
        public BrarovoBandedGridView()
        {
            FocusedRowChanged += (sender, e) => FocusedDataRecordChanged?.Invoke(this, new FocusedDataRecordChangedEventArgs(e.FocusedRowHandle));
        }

        public event EventHandler<FocusedDataRecordChangedEventArgs> FocusedDataRecordChanged;

        public bool AllowCopy { get; set; } = true;

        public bool AllowCut { get; set; } = true;

        /// <summary>
        /// The title written above the rows when the grid is exported to Excel (none when empty).
        /// </summary>
        public string ExcelExportGridHeader { get; set; }

        public bool AllowPaste { get; set; } = true;
    }
}
