/*
 * A DevExpress editor that hosts a WinForms combo box and fills its list from the repository
 * item's data model whenever the user types or opens the list. Typing refills the list with the
 * items the model gives for the text and may open it. EditValue is set by picking an item, by
 * Enter or Tab on the highlighted item, or by leaving with a text that matches one item. ShowValue
 * puts the value's display text back into the box, so a text that already shows the value is read
 * as no filter.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// An edit that completes what the user types from its data model: the drop-down list shows the items whose
    /// text contains the typed text; choosing one (or typing one in full) makes its value the EditValue.
    /// </summary>
    public class BrarovoCompletion : PopupBaseEdit
    {
        /// <summary>
        /// The cast holds because CreateRepositoryItem makes this type.
        /// </summary>
        public new RepositoryItemBrarovoCompletion Properties
        {
            get { return (RepositoryItemBrarovoCompletion)base.Properties; }
        }

        private ComboBox ComboBox
        {
            get { return (ComboBox)Inner; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemBrarovoCompletion();
        }

        protected override Control CreateInnerControl()
        {
            var comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDown };
            // When the box already shows the current value, the whole list opens instead of one
            // filtered by that text.
            comboBox.DropDown += (sender, e) => FillItems(IsShowingValue(comboBox.Text) ? string.Empty : comboBox.Text);
            // Mono's combo box opens no list while it has no items: fill them before its arrow takes the click.
            comboBox.MouseDown += (sender, e) => FillItems(IsShowingValue(comboBox.Text) ? string.Empty : comboBox.Text);
            // TextUpdate is raised for the user's typing, not when code sets Text.
            comboBox.TextUpdate += (sender, e) => OnTextTyped();
            // Raised only by the user's choice, so selecting an item in ShowValue does not write
            // the value back.
            comboBox.SelectionChangeCommitted += (sender, e) =>
            {
                var item = comboBox.SelectedItem as ListItem;
                if (item != null)
                {
                    SetValueFromInner(item.Value);
                }
            };
            comboBox.Leave += (sender, e) => CommitText();
            return comboBox;
        }

        /// <summary>
        /// Enter or Tab takes the highlighted or typed item first; when that changes the value the key is used up
        /// (a grid then goes on from the value's change, not from the key).
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter || keyData == Keys.Tab)
            {
                var comboBox = ComboBox;
                var highlighted = comboBox.DroppedDown ? comboBox.SelectedItem as ListItem : null;
                comboBox.DroppedDown = false;
                // Example: the open list highlights Apple while EditValue is Pear; Enter sets
                // Apple, redraws the box and uses up the key. If the highlighted item already is
                // the value, the typed text is tried next.
                if (highlighted != null && !Equals(highlighted.Value, EditValue))
                {
                    SetValueFromInner(highlighted.Value);
                    UpdateInnerDisplay();
                    return true;
                }
                if (CommitText())
                {
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override bool ShowsButton(EditorButton button)
        {
            // The editor's own combo button is hidden; the inner box draws its arrow.
            return base.ShowsButton(button) && button.Kind != ButtonPredefines.Combo;
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            var comboBox = ComboBox;
            // Only a standard, writable edit allows typing. A read-only or text-disabled one
            // becomes a pick-only list.
            comboBox.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard && !Properties.ReadOnly
                ? ComboBoxStyle.DropDown
                : ComboBoxStyle.DropDownList;
            // The row count is kept between 1 and 100: 0 gives 1, 250 gives 100.
            comboBox.MaxDropDownItems = Math.Max(1, Math.Min(100, Properties.DropDownRows));
        }

        protected override void ShowValue()
        {
            var comboBox = ComboBox;
            // A pick-only list holds every item and selects the one whose value equals EditValue,
            // or none when nothing matches.
            if (comboBox.DropDownStyle == ComboBoxStyle.DropDownList)
            {
                FillItems(string.Empty);
                comboBox.SelectedItem = comboBox.Items.Cast<ListItem>().FirstOrDefault(item => Equals(item.Value, EditValue));
                return;
            }
            // A typing box holds no items until the user opens or types, and shows only the
            // value's display text.
            comboBox.Items.Clear();
            comboBox.Text = Properties.GetDisplayText(EditValue);
        }

        /// <summary>
        /// Takes the typed text: an item typed in full, or the only item that contains it, becomes the value;
        /// an empty text empties the value; any other text is dropped. True when the value changed.
        /// </summary>
        private bool CommitText()
        {
            // Skipped while the editor itself updates the inner box, and for pick-only lists,
            // whose value comes from SelectionChangeCommitted.
            if (IsUpdatingInner || ComboBox.DropDownStyle == ComboBoxStyle.DropDownList)
            {
                return false;
            }
            var oldValue = EditValue;
            var text = ComboBox.Text.Trim();
            if (IsShowingValue(text))
            {
                return false;
            }
            if (text.Length == 0)
            {
                // An empty text clears the value unless null input is switched off. Either way the
                // box then shows the value again.
                if (Properties.AllowNullInput != DefaultBoolean.False)
                {
                    SetValueFromInner(null);
                }
                UpdateInnerDisplay();
                return !Equals(oldValue, EditValue);
            }
            var model = Properties.DataModel;
            if (model != null)
            {
                var items = model.GetItems(text, Properties.ExactNameDeletedITemsShow);
                // An item whose display text or list text equals the text, ignoring case, wins;
                // otherwise a single item is taken. Example: "mil" with Milk and Millet matches
                // neither, so the old value stays; with only Milk, Milk is taken.
                var match = items.FirstOrDefault(item => string.Equals(model.GetDisplayText(model.GetValue(item)), text, StringComparison.CurrentCultureIgnoreCase)
                                                         || string.Equals(model.GetItemText(item), text, StringComparison.CurrentCultureIgnoreCase))
                            ?? (items.Count == 1 ? items[0] : null);
                if (match != null)
                {
                    SetValueFromInner(model.GetValue(match));
                }
            }
            // A text that found nothing is replaced by the old value's text.
            UpdateInnerDisplay();
            return !Equals(oldValue, EditValue);
        }

        private void OnTextTyped()
        {
            var comboBox = ComboBox;
            var text = comboBox.Text;
            // Refilling the items can change the box's text and caret, so both are put back and
            // typing goes on where it was.
            var caret = comboBox.SelectionStart;
            FillItems(text);
            if (Properties.ImmediatePopup && comboBox.Items.Count > 0 && !comboBox.DroppedDown)
            {
                comboBox.DroppedDown = true;
            }
            if (comboBox.Text != text)
            {
                comboBox.Text = text;
            }
            comboBox.SelectionStart = Math.Min(caret, text.Length);
            comboBox.SelectionLength = 0;
        }

        private void FillItems(string text)
        {
            var comboBox = ComboBox;
            var model = Properties.DataModel;
            // EndUpdate sits in finally so drawing resumes even when the model throws.
            comboBox.BeginUpdate();
            try
            {
                comboBox.Items.Clear();
                if (model != null)
                {
                    var widest = comboBox.Width;
                    foreach (var item in model.GetItems(text, Properties.ExactNameDeletedITemsShow))
                    {
                        var listItem = new ListItem(model.GetItemText(item), model.GetValue(item));
                        comboBox.Items.Add(listItem);
                        // The list widens to its longest item plus a scroll bar and an 8-pixel
                        // margin, never narrower than the box.
                        widest = Math.Max(widest, TextRenderer.MeasureText(listItem.Text, comboBox.Font).Width + SystemInformation.VerticalScrollBarWidth + 8);
                    }
                    comboBox.DropDownWidth = widest;
                }
            }
            finally
            {
                comboBox.EndUpdate();
            }
        }

        private bool IsShowingValue(string text)
        {
            // Compared trimmed and ignoring case with the value's display text.
            return string.Equals(text.Trim(), Properties.GetDisplayText(EditValue), StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// A list entry that shows Text, since the combo box draws an item's ToString, and carries
        /// the value to set.
        /// </summary>
        private sealed class ListItem
        {
            public ListItem(string text, object value)
            {
                Text = text;
                Value = value;
            }

            public string Text { get; }

            public object Value { get; }

            public override string ToString()
            {
                return Text;
            }
        }
    }
}
