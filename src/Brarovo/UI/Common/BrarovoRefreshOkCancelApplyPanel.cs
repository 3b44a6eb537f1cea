using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brarovo.GuiCommon.Properties;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// The Refresh, OK, Cancel and Apply buttons of an editor; a click calls the Invoker.
    /// </summary>
    public class BrarovoRefreshOkCancelApplyPanel : XtraUserControl
    {
        public BrarovoRefreshOkCancelApplyPanel()
        {
            ButtonRefresh = CreateButton(Resources.RefreshOkCancelApplyPanelRefresh);
            ButtonOK = CreateButton(Resources.RefreshOkCancelApplyPanelOk);
            ButtonCancel = CreateButton(Resources.RefreshOkCancelApplyPanelCancel);
            ButtonApply = CreateButton(Resources.RefreshOkCancelApplyPanelApply);
            ButtonApply.Enabled = false;

            ButtonRefresh.Click += (sender, e) => Invoker?.OnBrarovoRefresh();
            ButtonOK.Click += (sender, e) => Invoker?.OnBrarovoOk();
            ButtonCancel.Click += (sender, e) => Invoker?.OnBrarovoCancel();
            ButtonApply.Click += (sender, e) => Invoker?.OnBrarovoApply();

            var buttons = new FlowLayoutPanel
            {
                Dock = DockStyle.Fill,
                FlowDirection = FlowDirection.LeftToRight,
                WrapContents = false,
                Padding = Padding.Empty
            };
            buttons.Controls.AddRange(new Control[] { ButtonRefresh, ButtonOK, ButtonCancel, ButtonApply });
            Controls.Add(buttons);
            Size = new Size(340, 30);
        }

        public IBrarovoRefreshOkCancelApply Invoker { get; set; }

        public SimpleButton ButtonRefresh { get; }

        public SimpleButton ButtonOK { get; }

        public SimpleButton ButtonCancel { get; }

        public SimpleButton ButtonApply { get; }

        /// <summary>
        /// Whether the editor holds unsaved changes: Apply is enabled only then.
        /// </summary>
        public bool Changed
        {
            get { return ButtonApply.Enabled; }
            set { ButtonApply.Enabled = value; }
        }

        public bool SetRefreshButtonBold
        {
            get { return ButtonRefresh.Font.Bold; }
            set { ButtonRefresh.Font = new Font(Font, value ? FontStyle.Bold : FontStyle.Regular); }
        }

        private static SimpleButton CreateButton(string text)
        {
            return new SimpleButton
            {
                Text = text,
                Size = new Size(78, 24),
                Margin = new Padding(2, 3, 2, 3)
            };
        }
    }
}
