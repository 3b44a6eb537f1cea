// Part of the stand-in for the DevExpress WinForms suite.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public partial class SimpleButton : Button
    {
        private ImageLocation imageLocation;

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
