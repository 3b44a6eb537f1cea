// Part of the stand-in for the DevExpress WinForms suite.
using System;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    /// <summary>A label; the font of Appearance (set before the label is shown) is its font.</summary>
    public partial class LabelControl : Label
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>
        /// Later changes to Appearance are ignored, unlike DevExpress.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            if (Appearance.Options.UseFont)
            {
                Font = Appearance.Font;
            }
            base.OnHandleCreated(e);
        }
    }
}
