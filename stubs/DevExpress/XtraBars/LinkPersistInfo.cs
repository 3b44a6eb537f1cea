// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraBars
{
    /// <summary>A place of an item in a menu.</summary>
    public partial class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }
}
