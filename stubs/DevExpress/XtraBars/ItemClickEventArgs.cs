// Part of the stand-in for the DevExpress WinForms suite.
using System;

namespace DevExpress.XtraBars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public partial class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        /// <summary>
        /// The Link of the clicked item is missing here; DevExpress also carries it.
        /// </summary>
        public BarItem Item { get; }
    }
}
