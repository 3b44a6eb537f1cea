// Part of the stand-in for the DevExpress WinForms suite.
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public partial class PopupBaseEdit : ButtonEdit
    {
        public new RepositoryItemPopupBase Properties
        {
            get { return (RepositoryItemPopupBase)base.Properties; }
        }

        /// <summary>Focuses the edit and opens its drop-down list when its inner control is a combo box (other pickers only take the focus).</summary>
        public void ShowPopup()
        {
            Focus();
            var comboBox = Inner as ComboBox;
            if (comboBox != null)
            {
                comboBox.DroppedDown = true;
            }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemPopupBase();
        }
    }
}
