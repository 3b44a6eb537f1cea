using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brarovo.UI.Common;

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
    /// A button of a list page (Refresh...); the controls it follows are listed in SubscribedControls. It shows bold
    /// when one of them changed since it was last clicked (or NoChanged was called).
    /// </summary>
    public class ActiveButton : SimpleButton
    {
        private SubscribedControlWrap[] subscribedControls;

        public ActiveButtonType Type { get; set; }

        public SubscribedControlWrap[] SubscribedControls
        {
            get { return subscribedControls; }
            set
            {
                subscribedControls = value;
                foreach (var wrap in value)
                {
                    var period = wrap.SubscribedControl as PeriodControl;
                    if (period != null)
                    {
                        period.PeriodChanged += (sender, e) => Changed();
                    }
                    else if (wrap.SubscribedControl != null)
                    {
                        wrap.SubscribedControl.TextChanged += (sender, e) => Changed();
                    }
                }
            }
        }

        /// <summary>
        /// Shows that nothing changed.
        /// </summary>
        public void NoChanged()
        {
            Font = new Font(Font, FontStyle.Regular);
        }

        /// <summary>
        /// Shows that a followed control changed.
        /// </summary>
        public void Changed()
        {
            Font = new Font(Font, FontStyle.Bold);
        }

        protected override void OnClick(EventArgs e)
        {
            NoChanged();
            base.OnClick(e);
        }

        /// <summary>
        /// A control the button follows.
        /// </summary>
        public class SubscribedControlWrap
        {
            public Control SubscribedControl { get; set; }
        }
    }
}
