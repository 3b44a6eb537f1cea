/*
 * Adds a Refresh button in front of the OK, Cancel and Apply strip; its click reaches the Invoker
 * only when that Invoker also implements IBrarovoRefreshOkCancelApply.
 */
using System.Drawing;
using DevExpress.XtraEditors;
using Brarovo.GuiCommon.Properties;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// The Refresh, OK, Cancel and Apply buttons of an editor; a click calls the Invoker.
    /// </summary>
    public class BrarovoRefreshOkCancelApplyPanel : BrarovoOkCancelApplyPanel
    {
        public BrarovoRefreshOkCancelApplyPanel()
        {
            ButtonRefresh = CreateButton(Resources.RefreshOkCancelApplyPanelRefresh);
            ButtonRefresh.Click += (sender, e) => (Invoker as IBrarovoRefreshOkCancelApply)?.OnBrarovoRefresh();
            buttons.Controls.Add(ButtonRefresh);
            // Index 0 puts Refresh to the left of OK in the left-to-right flow.
            buttons.Controls.SetChildIndex(ButtonRefresh, 0);
            Size = new Size(340, 30);
        }

        public SimpleButton ButtonRefresh { get; }

        public bool SetRefreshButtonBold
        {
            get { return ButtonRefresh.Font.Bold; }
            // The new font is built from the panel's Font, not from the button's current font.
            set { ButtonRefresh.Font = new Font(Font, value ? FontStyle.Bold : FontStyle.Regular); }
        }
    }
}
