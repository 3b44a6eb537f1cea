// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>A field of the records that the nodes show (when Visible, in VisibleIndex order).</summary>
    public partial class TreeListColumn
    {
        public string Name { get; set; } = string.Empty;

        public string Caption { get; set; } = string.Empty;

        public string FieldName { get; set; } = string.Empty;

        public bool Visible { get; set; } = true;

        /// <summary>
        /// Visible and VisibleIndex are independent in this stub; in DevExpress a VisibleIndex of
        /// -1 hides the column.
        /// </summary>
        public int VisibleIndex { get; set; } = -1;

        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
    }
}
