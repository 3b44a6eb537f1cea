// Part of the stand-in for the DevExpress WinForms suite.
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors
{
    /// <summary>A time picker with up and down arrows; EditValue is a DateTime, shown in Properties.Mask.EditMask (the short time pattern when none is set).</summary>
    public partial class TimeEdit : ButtonEdit
    {
        public new RepositoryItemTimeEdit Properties
        {
            get { return (RepositoryItemTimeEdit)base.Properties; }
        }

        public DateTime Time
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
            return new RepositoryItemTimeEdit();
        }

        protected override Control CreateInnerControl()
        {
            var picker = new DateTimePicker { Format = DateTimePickerFormat.Custom, ShowUpDown = true };
            picker.ValueChanged += (sender, e) => SetValueFromInner(picker.Value);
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
            picker.CustomFormat = DateEditViewInfo.GetFormatPattern(Properties.EditMask, CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern);
            // Only the time of day is shown, on today's date (the picker takes no year before 1753).
            picker.Value = DateTime.Today + (EditValue is DateTime ? ((DateTime)EditValue).TimeOfDay : TimeSpan.Zero);
        }
    }
}
