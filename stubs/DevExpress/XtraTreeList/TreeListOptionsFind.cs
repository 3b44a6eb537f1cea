// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraTreeList
{
    /// <summary>The find panel's settings; the stand-in shows no find panel.</summary>
    public partial class TreeListOptionsFind
    {
        public FindMode FindMode { get; set; }

        public bool ShowCloseButton { get; set; } = true;

        public bool ShowFindButton { get; set; } = true;
    }
}
