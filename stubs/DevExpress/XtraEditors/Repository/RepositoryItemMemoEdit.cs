// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public override BaseEdit CreateEditor()
        {
            return new MemoEdit();
        }
    }
}
