// Part of the stand-in for the DevExpress WinForms suite.
using System;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    public partial class DXMenuCheckItem : DXMenuItem
    {
        private bool isChecked;

        public DXMenuCheckItem()
        {
        }

        public DXMenuCheckItem(string caption)
            : base(caption)
        {
        }

        public DXMenuCheckItem(string caption, bool check)
            : base(caption)
        {
            isChecked = check;
        }

        public event EventHandler CheckedChanged;

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value)
                {
                    return;
                }
                isChecked = value;
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            Checked = !Checked;
            base.OnClick(e);
        }

        internal override ToolStripItem CreateToolStripItem()
        {
            var item = (ToolStripMenuItem)base.CreateToolStripItem();
            item.Checked = Checked;
            return item;
        }
    }
}
