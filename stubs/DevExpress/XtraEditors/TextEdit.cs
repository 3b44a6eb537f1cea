// Part of the stand-in for the DevExpress WinForms suite.
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A text box; with a numeric mask the typed text becomes a decimal EditValue.</summary>
    public partial class TextEdit : BaseEdit
    {
        public new RepositoryItemTextEdit Properties
        {
            get { return (RepositoryItemTextEdit)base.Properties; }
        }

        /// <summary>The inner text box (null when a subclass shows the value in another control).</summary>
        protected TextBox TextBox
        {
            get { return Inner as TextBox; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemTextEdit();
        }

        protected override Control CreateInnerControl()
        {
            var textBox = new TextBox();
            textBox.TextChanged += (sender, e) => SetValueFromInner(ParseText(textBox.Text));
            return textBox;
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            var textBox = TextBox;
            if (textBox != null)
            {
                textBox.ReadOnly = Properties.ReadOnly;
                textBox.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
            }
        }

        protected override void ShowValue()
        {
            if (Inner != null)
            {
                Inner.Text = Properties.GetDisplayText(EditValue);
            }
        }

        /// <summary>The EditValue for a text the user typed.</summary>
        protected virtual object ParseText(string text)
        {
            if (Properties.Mask.MaskType == MaskType.Numeric)
            {
                if (string.IsNullOrWhiteSpace(text))
                {
                    return null;
                }
                decimal number;
                if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out number))
                {
                    return number;
                }
            }
            return text;
        }
    }
}
