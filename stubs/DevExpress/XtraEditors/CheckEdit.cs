// Part of the stand-in for the DevExpress WinForms suite.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A check box; EditValue is a bool, the caption is Properties.Caption.</summary>
    public partial class CheckEdit : BaseEdit
    {
        public CheckEdit()
        {
            EditValue = false;
        }

        public event EventHandler CheckedChanged;

        public new RepositoryItemCheckEdit Properties
        {
            get { return (RepositoryItemCheckEdit)base.Properties; }
        }

        public bool Checked
        {
            // Only a boolean true reads as checked here. DevExpress instead compares EditValue
            // with Properties.ValueChecked, which can be set to another value.
            get { return EditValue is bool && (bool)EditValue; }
            set { EditValue = value; }
        }

        public override string Text
        {
            get { return Properties.Caption; }
            set { Properties.Caption = value; }
        }

        private CheckBox CheckBox
        {
            get { return (CheckBox)Inner; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemCheckEdit();
        }

        protected override Control CreateInnerControl()
        {
            var checkBox = new CheckBox();
            checkBox.CheckedChanged += (sender, e) => SetValueFromInner(checkBox.Checked);
            return checkBox;
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            CheckBox.Text = Properties.Caption;
            CheckBox.AutoCheck = !Properties.ReadOnly;
        }

        protected override void ShowValue()
        {
            CheckBox.Checked = Checked;
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            CheckedChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
