using System.Globalization;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Brarovo.Framework.UI.Common
{
    /// <summary>
    /// A text edit whose value is validated when it loses the focus, unless that is switched off. A numeric DataType
    /// makes the typed text a decimal or an int within the allowed range; text that is no such number changes nothing.
    /// </summary>
    public class BrarovoTextEdit : TextEdit
    {
        public new RepositoryItemBrarovoTextEdit Properties
        {
            get { return (RepositoryItemBrarovoTextEdit)base.Properties; }
        }

        public bool DisableValidationOnLostFocus
        {
            get { return !CausesValidation; }
            // Switching validation off means the edit no longer validates when it loses focus.
            set { CausesValidation = !value; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemBrarovoTextEdit();
        }

        protected override object ParseText(string text)
        {
            var properties = Properties;
            if (properties.DataType == DataType.String)
            {
                return base.ParseText(text);
            }
            // For numeric types, blank text clears the value.
            if (string.IsNullOrWhiteSpace(text))
            {
                return null;
            }
            decimal number;
            if (!decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out number)
                || number < properties.MinDecimalValue || number > properties.MaxDecimalValue
                || (number < 0 && (!properties.AllowNegativNumber || properties.DataType == DataType.NonNegativeInteger))
                || (properties.DataType == DataType.NonNegativeInteger && number > int.MaxValue))
            {
                // Text that is not a number, or is out of range, keeps the current value.
                return EditValue;
            }
            // Truncation cuts toward zero: "3.9" becomes 3. Negative numbers have already been
            // turned away.
            return properties.DataType == DataType.NonNegativeInteger ? (object)(int)decimal.Truncate(number) : number;
        }
    }
}
