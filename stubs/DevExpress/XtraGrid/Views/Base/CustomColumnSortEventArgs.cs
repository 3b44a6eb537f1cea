// Part of the stand-in for the DevExpress WinForms suite.
using System;
using DevExpress.Data;

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);

    /// <summary>Asks how two rows compare in a column with SortMode Custom; Result is for ascending order (the view turns it round for descending).</summary>
    public partial class CustomColumnSortEventArgs : EventArgs
    {
        public CustomColumnSortEventArgs(object rowObject1, object rowObject2, ColumnSortOrder sortOrder)
        {
            RowObject1 = rowObject1;
            RowObject2 = rowObject2;
            SortOrder = sortOrder;
        }

        public object RowObject1 { get; }

        public object RowObject2 { get; }

        public ColumnSortOrder SortOrder { get; }

        public int Result { get; set; }

        public bool Handled { get; set; }
    }
}
