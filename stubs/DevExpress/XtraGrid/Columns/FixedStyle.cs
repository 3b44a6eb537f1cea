// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle
    {
        None,
        Left,
        Right,
    }
}
