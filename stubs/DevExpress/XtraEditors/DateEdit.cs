// Part of the stand-in for the DevExpress WinForms suite.
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors
{
    /// <summary>A date picker; EditValue is a DateTime (or null, shown empty; Delete empties it when ShowClearButton), shown in DisplayFormat/EditMask.</summary>
    public partial class DateEdit : PopupBaseEdit
    {
        /// <summary>Raised with EditValueChanged.</summary>
        public event EventHandler DateTimeChanged;

        /// <summary>
        /// The drop-down button is hidden because the inner DateTimePicker opens its own calendar;
        /// in DevExpress that button opens the calendar.
        /// </summary>
        public new RepositoryItemDateEdit Properties
        {
            get { return (RepositoryItemDateEdit)base.Properties; }
        }

        /// <summary>The date shown; DateTime.MinValue while EditValue is null.</summary>
        public DateTime DateTime
        {
            get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; }
            set { EditValue = value; }
        }

        private DateTimePicker Picker
        {
            get { return (DateTimePicker)Inner; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemDateEdit();
        }

        protected override Control CreateInnerControl()
        {
            var picker = new DateTimePicker { Format = DateTimePickerFormat.Custom };
            picker.ValueChanged += (sender, e) =>
            {
                if (IsUpdatingInner)
                {
                    return;
                }
                if (Properties.MinValue != DateTime.MinValue && picker.Value < Properties.MinValue)
                {
                    UpdateInnerDisplay();
                    return;
                }
                SetValueFromInner(picker.Value);
                if (picker.CustomFormat == " ")
                {
                    // A date picked into an empty edit shows at once.
                    UpdateInnerDisplay();
                }
            };
            picker.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Delete && Properties.ShowClearButton)
                {
                    EditValue = null;
                    e.Handled = true;
                }
            };
            return picker;
        }

        protected override bool ShowsButton(EditorButton button)
        {
            return base.ShowsButton(button) && button.Kind != ButtonPredefines.Combo;
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            Picker.Enabled = Properties.Enabled && !Properties.ReadOnly;
        }

        protected override void ShowValue()
        {
            var picker = Picker;
            // A null EditValue shows as a blank here, whatever Properties.NullText holds, while
            // DevExpress shows NullText.
            picker.CustomFormat = EditValue is DateTime ? GetFormatPattern() : " ";
            var value = EditValue is DateTime ? (DateTime)EditValue : DateTime.Today;
            if (value < picker.MinDate)
            {
                value = picker.MinDate;
            }
            if (value > picker.MaxDate)
            {
                value = picker.MaxDate;
            }
            picker.Value = value;
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            DateTimeChanged?.Invoke(this, EventArgs.Empty);
        }

        private string GetFormatPattern()
        {
            var format = !string.IsNullOrEmpty(Properties.EditMask) ? Properties.EditMask : Properties.DisplayFormat.FormatString;
            var dateFormat = CultureInfo.CurrentCulture.DateTimeFormat;
            return DateEditViewInfo.GetFormatPattern(format, dateFormat.ShortDatePattern + " " + dateFormat.ShortTimePattern);
        }
    }
}
