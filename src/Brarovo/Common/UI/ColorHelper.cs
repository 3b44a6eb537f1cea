using System.Drawing;

namespace Brarovo.Common.UI
{
    /// <summary>
    /// Colors shared by the edits of every form.
    /// </summary>
    public static class ColorHelper
    {
        /// <summary>
        /// The background of an edit whose text is wrong or finds nothing.
        /// </summary>
        public static readonly Color ErrorBackColor = Color.FromArgb(255, 200, 200);
    }
}
