// Part of the stand-in for the DevExpress WinForms suite.
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>What is at a point of a grid view: a row (RowHandle, InRow), a cell of it (InRowCell, Column) or a column header (InColumn, Column).</summary>
    public partial class GridHitInfo : BaseHitInfo
    {
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;

        public GridColumn Column { get; internal set; }

        public bool InRow { get; internal set; }

        public bool InRowCell { get; internal set; }

        public bool InColumn { get; internal set; }
    }
}
