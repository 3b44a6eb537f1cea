// Part of the stand-in for the DevExpress WinForms suite.
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A combo box over Properties.Items; EditValue is the chosen item or, when typing is allowed, the typed text.</summary>
    public partial class ComboBoxEdit : PopupBaseEdit
    {
        private ComboBoxItemCollection shownItems;

        public new RepositoryItemComboBox Properties
        {
            get { return (RepositoryItemComboBox)base.Properties; }
        }

        public object SelectedItem
        {
            get { return Properties.Items.Contains(EditValue) ? EditValue : null; }
            set { EditValue = value; }
        }

        public int SelectedIndex
        {
            get { return Properties.Items.IndexOf(EditValue); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null; }
        }

        private ComboBox ComboBox
        {
            get { return (ComboBox)Inner; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemComboBox();
        }

        /// <summary>
        /// The inner control is a WinForms ComboBox rather than the DevExpress popup list, and it
        /// draws its own drop-down arrow, so ShowsButton drops Combo buttons.
        /// </summary>
        protected override Control CreateInnerControl()
        {
            var comboBox = new ComboBox();
            comboBox.SelectedIndexChanged += (sender, e) =>
            {
                if (comboBox.SelectedIndex >= 0)
                {
                    SetValueFromInner(comboBox.SelectedItem);
                }
            };
            comboBox.TextChanged += (sender, e) =>
            {
                if (comboBox.DropDownStyle != ComboBoxStyle.DropDownList && comboBox.SelectedIndex < 0)
                {
                    SetValueFromInner(ParseText(comboBox.Text));
                }
            };
            return comboBox;
        }

        protected override bool ShowsButton(EditorButton button)
        {
            return base.ShowsButton(button) && button.Kind != ButtonPredefines.Combo;
        }

        protected override object ParseText(string text)
        {
            var item = Properties.Items.FirstOrDefault(i => i != null && i.ToString() == text);
            if (item != null)
            {
                return item;
            }
            if (string.IsNullOrEmpty(text) && Properties.AllowNullInput != DefaultBoolean.False)
            {
                return null;
            }
            return text;
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (shownItems != Properties.Items)
            {
                if (shownItems != null)
                {
                    shownItems.Changed -= ItemsChanged;
                }
                shownItems = Properties.Items;
                shownItems.Changed += ItemsChanged;
            }
            var comboBox = ComboBox;
            // A read-only editor becomes a DropDownList here, so the user can still pick an item,
            // whereas DevExpress ReadOnly blocks changing the value.
            comboBox.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard && !Properties.ReadOnly
                ? ComboBoxStyle.DropDown
                : ComboBoxStyle.DropDownList;
            comboBox.Items.Clear();
            var items = Properties.Items.Where(i => i != null);
            if (Properties.Sorted)
            {
                items = items.OrderBy(i => i.ToString());
            }
            comboBox.Items.AddRange(items.ToArray());
        }

        protected override void ShowValue()
        {
            var comboBox = ComboBox;
            var index = EditValue == null ? -1 : comboBox.Items.IndexOf(EditValue);
            comboBox.SelectedIndex = index;
            if (index < 0 && comboBox.DropDownStyle != ComboBoxStyle.DropDownList)
            {
                comboBox.Text = Properties.GetDisplayText(EditValue);
            }
        }

        private void ItemsChanged(object sender, System.EventArgs e)
        {
            ReapplyProperties();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && shownItems != null)
            {
                shownItems.Changed -= ItemsChanged;
            }
            base.Dispose(disposing);
        }
    }
}
