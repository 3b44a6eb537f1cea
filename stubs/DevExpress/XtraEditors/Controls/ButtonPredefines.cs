// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Glyph,
        Close,
        Right,
        Left,
        Up,
        Down,
        Ellipsis,
        Combo,
        Plus,
        Minus,
        Delete,
        OK,
        DropDown,
        Search,
        Clear,
    }
}
