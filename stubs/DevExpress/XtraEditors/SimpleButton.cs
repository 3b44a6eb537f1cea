// Part of the stand-in for the DevExpress WinForms suite.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public partial class SimpleButton : Button
    {
        private ImageLocation imageLocation;

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public bool ShowToolTips { get; set; } = true;

        private System.Windows.Forms.ToolTip toolTip;

        /// <summary>The hint shown when the mouse rests on the button.</summary>
        public string ToolTip
        {
            get { return toolTip == null ? null : toolTip.GetToolTip(this); }
            set { (toolTip = toolTip ?? new System.Windows.Forms.ToolTip()).SetToolTip(this, value); }
        }

        public ImageLocation ImageLocation
        {
            get { return imageLocation; }
            set
            {
                imageLocation = value;
                // Only MiddleRight gets its own layout; every other value centres the image behind
                // the text, unlike DevExpress.
                var right = value == ImageLocation.MiddleRight;
                ImageAlign = right ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter;
                TextImageRelation = right ? TextImageRelation.TextBeforeImage : TextImageRelation.Overlay;
            }
        }
    }
}
