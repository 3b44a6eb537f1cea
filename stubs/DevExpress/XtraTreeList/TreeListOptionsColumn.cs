// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraTreeList
{
    public partial class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;

        public bool AllowFocus { get; set; } = true;

        public bool AllowMove { get; set; } = true;
    }
}
