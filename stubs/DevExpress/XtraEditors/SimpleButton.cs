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

        public ImageLocation ImageLocation
        {
            get { return imageLocation; }
            set
            {
                imageLocation = value;
                var right = value == ImageLocation.MiddleRight;
                ImageAlign = right ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter;
                TextImageRelation = right ? TextImageRelation.TextBeforeImage : TextImageRelation.Overlay;
            }
        }
    }
}
