// Part of the stand-in for the DevExpress WinForms suite.
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemTextEdit : RepositoryItem
    {
        private int maxLength;

        public MaskProperties Mask { get; } = new MaskProperties();

        public string EditMask
        {
            get { return Mask.EditMask; }
            set { Mask.EditMask = value; OnPropertiesChanged(); }
        }

        public int MaxLength
        {
            get { return maxLength; }
            set { maxLength = value; OnPropertiesChanged(); }
        }

        public bool ValidateOnEnterKey { get; set; }

        public override BaseEdit CreateEditor()
        {
            return new TextEdit();
        }
    }
}
