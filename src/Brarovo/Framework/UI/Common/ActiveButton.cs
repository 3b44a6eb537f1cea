using DevExpress.XtraEditors;

namespace Brarovo.Framework.UI.Common
{
    /// <summary>
    /// What an ActiveButton does.
    /// </summary>
    public enum ActiveButtonType
    {
        Refresh
    }

    /// <summary>
    /// A button of a list page (Refresh...); the controls it follows are listed in SubscribedControls.
    /// </summary>
    public class ActiveButton : SimpleButton
    {
        public ActiveButtonType Type { get; set; }

        public SubscribedControlWrap[] SubscribedControls { get; set; }

        /// <summary>
        /// A control the button follows.
        /// </summary>
        public class SubscribedControlWrap
        {
        }
    }
}
