// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
    }
}
