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
                switch (value)
                {
                    case ImageLocation.MiddleLeft:
                        ImageAlign = ContentAlignment.MiddleLeft;
                        TextImageRelation = TextImageRelation.ImageBeforeText;
                        break;
                    case ImageLocation.MiddleRight:
                        ImageAlign = ContentAlignment.MiddleRight;
                        TextImageRelation = TextImageRelation.TextBeforeImage;
                        break;
                    case ImageLocation.TopCenter:
                        ImageAlign = ContentAlignment.TopCenter;
                        TextImageRelation = TextImageRelation.ImageAboveText;
                        break;
                    case ImageLocation.BottomCenter:
                        ImageAlign = ContentAlignment.BottomCenter;
                        TextImageRelation = TextImageRelation.TextAboveImage;
                        break;
                    default:
                        ImageAlign = ContentAlignment.MiddleCenter;
                        TextImageRelation = TextImageRelation.Overlay;
                        break;
                }
            }
        }
    }
}
