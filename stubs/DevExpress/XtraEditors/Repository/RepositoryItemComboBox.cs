// Part of the stand-in for the DevExpress WinForms suite.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        private bool sorted;

        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();

        public bool Sorted
        {
            get { return sorted; }
            set { sorted = value; OnPropertiesChanged(); }
        }

        public override BaseEdit CreateEditor()
        {
            return new ComboBoxEdit();
        }
    }
}
