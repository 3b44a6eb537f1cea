// Part of the stand-in for the DevExpress WinForms suite.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// The base of the editors: a control around one plain WinForms control (the inner control) that shows EditValue.
    /// The settings live in Properties (a RepositoryItem); a subclass picks its settings type with CreateRepositoryItem
    /// and its inner control with CreateInnerControl.
    /// </summary>
    public partial class BaseEdit : Control
    {
        private RepositoryItem properties;
        private object editValue;
        private int innerUpdate;

        public BaseEdit()
        {
            Size = new Size(100, 20);
            AttachProperties(CreateRepositoryItem());
            Inner = CreateInnerControl();
            if (Inner != null)
            {
                Inner.Dock = DockStyle.Fill;
                Inner.KeyDown += (sender, e) => OnKeyDown(e);
                Inner.KeyUp += (sender, e) => OnKeyUp(e);
                Inner.KeyPress += (sender, e) => OnKeyPress(e);
                Inner.Click += (sender, e) => OnClick(e);
                Inner.DoubleClick += (sender, e) => OnDoubleClick(e);
                Controls.Add(Inner);
                PropertiesChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler EditValueChanged;

        /// <summary>Raised before EditValue changes (by the user or by code); see ChangingEventArgs.</summary>
        public event ChangingEventHandler EditValueChanging;

        public RepositoryItem Properties
        {
            get { return properties; }
        }

        public virtual object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value))
                {
                    return;
                }
                if (!RaiseEditValueChanging(ref value) || Equals(editValue, value))
                {
                    UpdateInnerDisplay();
                    return;
                }
                editValue = value;
                UpdateInnerDisplay();
                OnEditValueChanged();
            }
        }

        public override string Text
        {
            get { return Inner != null ? Inner.Text : base.Text; }
            set { EditValue = value; }
        }

        public bool EnterMoveNextControl { get; set; }

        /// <summary>The plain WinForms control that shows and edits the value.</summary>
        protected Control Inner { get; }

        /// <summary>True while the inner control is being filled from EditValue (its change events are echoes then).</summary>
        protected bool IsUpdatingInner
        {
            get { return innerUpdate > 0; }
        }

        protected virtual RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItem();
        }

        protected virtual Control CreateInnerControl()
        {
            return null;
        }

        /// <summary>Shows EditValue in the inner control.</summary>
        protected virtual void ShowValue()
        {
        }

        /// <summary>Applies the settings of Properties to the inner control.</summary>
        protected virtual void ApplyProperties()
        {
            if (Inner == null)
            {
                return;
            }
            Inner.Enabled = Properties.Enabled;
            if (!Properties.Appearance.BackColor.IsEmpty)
            {
                Inner.BackColor = Properties.Appearance.BackColor;
            }
        }

        /// <summary>Takes a value the user entered in the inner control.</summary>
        protected void SetValueFromInner(object value)
        {
            if (IsUpdatingInner || Equals(editValue, value))
            {
                return;
            }
            var entered = value;
            if (!RaiseEditValueChanging(ref value) || Equals(editValue, value))
            {
                UpdateInnerDisplay();
                return;
            }
            editValue = value;
            if (!Equals(entered, value))
            {
                UpdateInnerDisplay();
            }
            OnEditValueChanged();
        }

        /// <summary>Raises EditValueChanging for a new value; false when a handler cancels (value is what the handlers left).</summary>
        private bool RaiseEditValueChanging(ref object value)
        {
            if (EditValueChanging == null)
            {
                return true;
            }
            var e = new ChangingEventArgs(value);
            EditValueChanging(this, e);
            value = e.NewValue;
            return !e.Cancel;
        }

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            properties.RaiseEditValueChanged(this);
        }

        protected void UpdateInnerDisplay()
        {
            innerUpdate++;
            try
            {
                ShowValue();
            }
            finally
            {
                innerUpdate--;
            }
        }

        /// <summary>Makes this editor use the given settings object (the grid's in-place editors share the column's).</summary>
        internal void AttachProperties(RepositoryItem item)
        {
            if (properties != null)
            {
                properties.Changed -= PropertiesChanged;
            }
            properties = item;
            properties.Changed += PropertiesChanged;
            if (Inner != null)
            {
                PropertiesChanged(this, EventArgs.Empty);
            }
        }

        private void PropertiesChanged(object sender, EventArgs e)
        {
            ReapplyProperties();
        }

        /// <summary>Applies Properties again and shows the value (after a change of a settings collection).</summary>
        protected void ReapplyProperties()
        {
            innerUpdate++;
            try
            {
                ApplyProperties();
                ShowValue();
            }
            finally
            {
                innerUpdate--;
            }
        }

        /// <summary>Sets the value to start editing from, raising no change events (the grid's in-place editors).</summary>
        internal void InitEditValue(object value)
        {
            editValue = value;
            UpdateInnerDisplay();
        }

        /// <summary>Starts editing with a typed character (the grid opens its editor on a key press).</summary>
        internal void StartTyping(char character)
        {
            var textBox = Inner as TextBoxBase;
            if (textBox != null && !textBox.ReadOnly)
            {
                textBox.Text = character.ToString();
                textBox.SelectionStart = textBox.TextLength;
            }
            else if (Inner is ComboBox && ((ComboBox)Inner).DropDownStyle == ComboBoxStyle.DropDown)
            {
                Inner.Text = character.ToString();
                ((ComboBox)Inner).SelectionStart = 1;
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (Inner != null && Inner.CanFocus)
            {
                Inner.Focus();
            }
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Enter && EnterMoveNextControl && Parent != null)
            {
                Parent.SelectNextControl(this, true, true, true, true);
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && properties != null)
            {
                properties.Changed -= PropertiesChanged;
            }
            base.Dispose(disposing);
        }
    }
}
