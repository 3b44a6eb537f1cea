// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMenuType
    {
        User,
        Row,
        Column,
    }
}
