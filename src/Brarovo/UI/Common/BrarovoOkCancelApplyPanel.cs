/*
 * A left-to-right strip of OK, Cancel and Apply buttons, each of which forwards its click to the
 * Invoker; a click does nothing while no Invoker is set. Changed maps straight onto the Apply
 * button's enabled state. Subclasses make more buttons with CreateButton and add them to the
 * protected buttons panel.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brarovo.GuiCommon.Properties;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// The OK, Cancel and Apply buttons of an editor; a click calls the Invoker.
    /// </summary>
    public class BrarovoOkCancelApplyPanel : XtraUserControl
    {
        /// <summary>
        /// Protected so that a subclass can add buttons to this panel or reorder them.
        /// </summary>
        protected readonly FlowLayoutPanel buttons;

        public BrarovoOkCancelApplyPanel()
        {
            ButtonOK = CreateButton(Resources.RefreshOkCancelApplyPanelOk);
            ButtonCancel = CreateButton(Resources.RefreshOkCancelApplyPanelCancel);
            ButtonApply = CreateButton(Resources.RefreshOkCancelApplyPanelApply);

            ButtonOK.Click += (sender, e) => Invoker?.OnBrarovoOk();
            ButtonCancel.Click += (sender, e) => Invoker?.OnBrarovoCancel();
            ButtonApply.Click += (sender, e) => Invoker?.OnBrarovoApply();

            buttons = new FlowLayoutPanel
            {
                Dock = DockStyle.Fill,
                FlowDirection = FlowDirection.LeftToRight,
                WrapContents = false,
                Padding = Padding.Empty
            };
            buttons.Controls.AddRange(new Control[] { ButtonOK, ButtonCancel, ButtonApply });
            Controls.Add(buttons);
            // The width of 256 fits three 78-wide buttons with their 2-pixel side margins (3 × 82
            // = 246).
            Size = new Size(256, 30);
        }

        public IBrarovoOkCancelApply Invoker { get; set; }

        public SimpleButton ButtonOK { get; }

        public SimpleButton ButtonCancel { get; }

        public SimpleButton ButtonApply { get; }

        /// <summary>
        /// Whether the editor holds unsaved changes: Apply is enabled only then.
        /// </summary>
        public bool Changed
        {
            // Changed keeps no flag of its own, so anything that enables Apply directly also makes
            // Changed read true.
            get { return ButtonApply.Enabled; }
            set { ButtonApply.Enabled = value; }
        }

        protected static SimpleButton CreateButton(string text)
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
