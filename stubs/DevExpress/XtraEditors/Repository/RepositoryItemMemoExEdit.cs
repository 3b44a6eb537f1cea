// Part of the stand-in for the DevExpress WinForms suite.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemMemoExEdit : RepositoryItemPopupBase
    {
        public bool ShowIcon { get; set; } = true;

        public ScrollBars ScrollBars { get; set; }

        public bool ShowPopupShadow { get; set; } = true;

        public override BaseEdit CreateEditor()
        {
            return new MemoExEdit();
        }
    }
}
