// Part of the stand-in for the DevExpress WinForms suite.
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A number with up and down arrows (a NumericUpDown); EditValue and Value are a decimal.</summary>
    public partial class SpinEdit : ButtonEdit
    {
        public SpinEdit()
        {
            EditValue = 0m;
        }

        public new RepositoryItemSpinEdit Properties
        {
            get { return (RepositoryItemSpinEdit)base.Properties; }
        }

        public decimal Value
        {
            get { return EditValue == null ? 0m : Convert.ToDecimal(EditValue, CultureInfo.CurrentCulture); }
            set { EditValue = value; }
        }

        private NumericUpDown UpDown
        {
            get { return (NumericUpDown)Inner; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemSpinEdit();
        }

        protected override Control CreateInnerControl()
        {
            var upDown = new NumericUpDown { Minimum = decimal.MinValue, Maximum = decimal.MaxValue };
            upDown.ValueChanged += (sender, e) => SetValueFromInner(Properties.IsFloatValue ? upDown.Value : Math.Round(upDown.Value));
            return upDown;
        }

        /// <summary>The arrows of the NumericUpDown are the spin buttons.</summary>
        protected override bool ShowsButton(EditorButton button)
        {
            return false;
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            UpDown.DecimalPlaces = Properties.IsFloatValue ? 2 : 0;
            UpDown.ReadOnly = Properties.ReadOnly;
        }

        protected override void ShowValue()
        {
            UpDown.Value = Value;
        }
    }
}
