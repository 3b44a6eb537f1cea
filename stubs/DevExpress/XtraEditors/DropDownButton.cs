// Part of the stand-in for the DevExpress WinForms suite.
using System;
using System.Drawing;
using DevExpress.XtraBars;

namespace DevExpress.XtraEditors
{
    /// <summary>A button that opens its DropDownControl under itself when clicked.</summary>
    public partial class DropDownButton : SimpleButton
    {
        public PopupMenu DropDownControl { get; set; }

        public DropDownArrowStyle DropDownArrowStyle { get; set; }

        public BarManager MenuManager { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            DropDownControl?.ShowPopup(PointToScreen(new Point(0, Height)));
        }
    }
}
