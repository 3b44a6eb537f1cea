// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = string.Empty;

        public string Caption
        {
            get { return caption; }
            set { caption = value; OnPropertiesChanged(); }
        }

        public bool AutoWidth { get; set; }

        public override BaseEdit CreateEditor()
        {
            return new CheckEdit();
        }
    }
}
