// Part of the stand-in for the DevExpress WinForms suite.
using System;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    /// <summary>A menu command; shown as a ToolStripMenuItem when its menu opens.</summary>
    public partial class DXMenuItem
    {
        public DXMenuItem()
            : this(string.Empty)
        {
        }

        public DXMenuItem(string caption)
        {
            Caption = caption;
        }

        public DXMenuItem(string caption, EventHandler click)
            : this(caption)
        {
            Click += click;
        }

        public event EventHandler Click;

        public string Caption { get; set; }

        public bool Enabled { get; set; } = true;

        public bool Visible { get; set; } = true;

        public bool BeginGroup { get; set; }

        public object Tag { get; set; }

        protected virtual void OnClick(EventArgs e)
        {
            Click?.Invoke(this, e);
        }

        internal virtual ToolStripItem CreateToolStripItem()
        {
            var item = new ToolStripMenuItem(Caption);
            item.Enabled = Enabled;
            item.Tag = this;
            item.Click += (sender, e) => OnClick(EventArgs.Empty);
            return item;
        }
    }
}
