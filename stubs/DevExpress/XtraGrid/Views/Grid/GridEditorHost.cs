// Part of the stand-in for the DevExpress WinForms suite.
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>Holds the in-place editor over a grid cell (a child of the GridControl, above its DataGridView); Enter, Tab and Escape go to the view.</summary>
    internal sealed partial class GridEditorHost : Panel
    {
        private readonly GridView view;

        public GridEditorHost(GridView view, BaseEdit editor)
        {
            this.view = view;
            Editor = editor;
            editor.Dock = DockStyle.Fill;
            Controls.Add(editor);
        }

        public BaseEdit Editor { get; }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (view.ProcessEditorKey(keyData))
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
