// Part of the stand-in for the DevExpress WinForms suite.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);

    /// <summary>An item whose check state has changed (State is already stored in the item).</summary>
    public partial class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state)
        {
            Index = index;
            State = state;
        }

        public int Index { get; }

        public CheckState State { get; }
    }
}
