using DevExpress.XtraEditors;

namespace Brarovo.UI.Common.Controls.DropDownMemo
{
    /// <summary>
    /// A one-line comment that drops down a box to edit the whole text.
    /// </summary>
    public class DropDownMemo : MemoExEdit
    {
        public string EditText
        {
            get { return EditValue as string; }
            set { EditValue = value; }
        }
    }
}
