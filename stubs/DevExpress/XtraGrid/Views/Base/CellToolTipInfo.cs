// Part of the stand-in for the DevExpress WinForms suite.
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>The cell a grid tooltip is about.</summary>
    public partial class CellToolTipInfo
    {
        public CellToolTipInfo(int rowHandle, GridColumn column, object cellObject)
        {
        }
    }
}
