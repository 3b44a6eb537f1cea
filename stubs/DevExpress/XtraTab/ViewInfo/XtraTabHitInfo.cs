// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraTab.ViewInfo
{
    /// <summary>What is at a point of an XtraTabControl: the page whose header is there, if any.</summary>
    public partial class XtraTabHitInfo
    {
        internal XtraTabHitInfo(XtraTabPage page)
        {
            Page = page;
        }

        public XtraTabPage Page { get; }

        /// <summary>Whether the point is on a page header.</summary>
        public bool IsValid
        {
            get { return Page != null; }
        }
    }
}
