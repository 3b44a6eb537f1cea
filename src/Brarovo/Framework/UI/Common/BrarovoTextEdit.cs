using DevExpress.XtraEditors;

namespace Brarovo.Framework.UI.Common
{
    /// <summary>
    /// A text edit whose value is validated when it loses the focus, unless that is switched off.
    /// </summary>
    public class BrarovoTextEdit : TextEdit
    {
        public bool DisableValidationOnLostFocus
        {
            get { return !CausesValidation; }
            set { CausesValidation = !value; }
        }
    }
}
