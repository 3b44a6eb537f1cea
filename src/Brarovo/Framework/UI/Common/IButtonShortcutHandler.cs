using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Brarovo.Framework.UI.Common
{
    /// <summary>
    /// A page whose buttons answer keys: the main window hands it the keys it supports and clicks the button it gives.
    /// </summary>
    public interface IButtonShortcutHandler
    {
        IEnumerable<Keys> SupportedKeys();

        SimpleButton GetButton(Keys keys);
    }
}
