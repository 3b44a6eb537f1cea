// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraPrinting
{
    /// <summary>A brick that only takes room.</summary>
    public partial class EmptyBrick : Brick
    {
    }
}
