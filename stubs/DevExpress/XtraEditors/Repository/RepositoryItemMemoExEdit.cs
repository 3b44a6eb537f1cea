// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemMemoExEdit : RepositoryItemPopupBase
    {
        public bool ShowIcon { get; set; } = true;

        public override BaseEdit CreateEditor()
        {
            return new MemoExEdit();
        }
    }
}
