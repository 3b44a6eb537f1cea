// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraPrinting
{
    /// <summary>A link whose content CreateDetail draws (by default its CreateDetailArea handlers).</summary>
    public partial class Link : LinkBase
    {
        public Link()
        {
        }

        public Link(PrintingSystem printingSystem)
        {
        }

        public event CreateAreaEventHandler CreateDetailArea;

        protected override void Draw(BrickGraphics graph)
        {
            CreateDetail(graph);
        }

        protected virtual void CreateDetail(BrickGraphics graph)
        {
            CreateDetailArea?.Invoke(this, new CreateAreaEventArgs(graph));
        }
    }
}
