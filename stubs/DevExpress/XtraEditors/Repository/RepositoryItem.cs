// Part of the stand-in for the DevExpress WinForms suite.
using System;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// The settings of an editor. A standalone edit owns one (its Properties); a grid column's ColumnEdit is one
    /// that the grid hands to the in-place editor it creates with CreateEditor, so its events fire for grid edits too.
    /// </summary>
    public partial class RepositoryItem : Component, ISupportInitialize
    {
        private bool readOnly;
        private bool enabled = true;

        public event EventHandler EditValueChanged;

        public event EventHandler Click;

        internal event EventHandler Changed;

        public string Name { get; set; } = string.Empty;

        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();

        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }

        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        public FormatInfo EditFormat { get; } = new FormatInfo();

        public string NullText { get; set; } = string.Empty;

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; OnPropertiesChanged(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; OnPropertiesChanged(); }
        }

        /// <summary>Creates the editor that edits a value with these settings (used by the grid for in-place editing).</summary>
        public virtual BaseEdit CreateEditor()
        {
            return new TextEdit();
        }

        /// <summary>The text shown for a value outside of an editor (grid cells).</summary>
        public virtual string GetDisplayText(object editValue)
        {
            return DisplayFormat.GetDisplayText(editValue);
        }

        public virtual void BeginInit()
        {
        }

        public virtual void EndInit()
        {
            OnPropertiesChanged();
        }

        protected void OnPropertiesChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        internal void RaiseEditValueChanged(BaseEdit edit)
        {
            EditValueChanged?.Invoke(edit, EventArgs.Empty);
        }

        internal void RaiseClick(object sender)
        {
            Click?.Invoke(sender, EventArgs.Empty);
        }
    }
}
