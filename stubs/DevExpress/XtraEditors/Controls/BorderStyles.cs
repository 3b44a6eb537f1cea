// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        Default,
        NoBorder,
        Simple,
        Flat,
        Style3D,
        Office2003,
    }
}
