// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private bool isFloatValue = true;

        /// <summary>False: the value is a whole number.</summary>
        public bool IsFloatValue
        {
            get { return isFloatValue; }
            set { isFloatValue = value; OnPropertiesChanged(); }
        }

        public override BaseEdit CreateEditor()
        {
            return new SpinEdit();
        }
    }
}
