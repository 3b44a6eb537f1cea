/*
 * Builds a strip of eight SimpleButtons inside a right-to-left flow panel and turns each click
 * into one of the control's own events, raised with the control as sender. The constructor creates
 * every button through AddButton and keeps a PanelButton wrapper for each one, through which the
 * host shows, hides, enables or disables that button.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Brarovo.UI.Common.Controls.Buttons
{
    /// <summary>
    /// The row of an editor's buttons (OK, Apply, Cancel, Close, Save, Save and close, Exit without saving, Refresh):
    /// each shows when Visible and raises its Click event.
    /// </summary>
    public class ButtonsPanelControl : XtraUserControl
    {
        public enum ButtonType
        {
            ButtonOk,
            ButtonApply,
            ButtonCancel,
            ButtonClose,
            ButtonSave,
            ButtonSaveAndClose,
            ButtonExitWithoutSave,
            ButtonRefresh
        }

        /// <summary>
        /// A right-to-left flow puts the first control added at the right edge, so the constructor
        /// adds the buttons in the reverse of the order they should read.
        /// </summary>
        private readonly FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft };

        public ButtonsPanelControl()
        {
            // Refresh goes in first and so sits rightmost; from left to right the strip reads OK,
            // Apply, Cancel, Close, Save, Save and close, Exit without saving, Refresh.
            ButtonRefresh = AddButton("Refresh", () => ClickRefresh);
            ButtonExitWithoutSave = AddButton("Exit without saving", () => ClickExitWithoutSave);
            ButtonSaveAndClose = AddButton("Save and close", () => ClickSaveAndClose);
            ButtonSave = AddButton("Save", () => ClickSave);
            ButtonClose = AddButton("Close", () => ClickClose);
            ButtonCancel = AddButton("Cancel", () => ClickCancel);
            ButtonApply = AddButton("Apply", () => ClickApply);
            ButtonOk = AddButton("OK", () => ClickOk);
            Controls.Add(panel);
            Height = 32;
        }

        public event EventHandler ClickOk;
        public event EventHandler ClickApply;
        public event EventHandler ClickCancel;
        public event EventHandler ClickClose;
        public event EventHandler ClickSave;
        public event EventHandler ClickSaveAndClose;
        public event EventHandler ClickExitWithoutSave;
        public event EventHandler ClickRefresh;

        public PanelButton ButtonOk { get; private set; }
        public PanelButton ButtonApply { get; private set; }
        public PanelButton ButtonCancel { get; private set; }
        public PanelButton ButtonClose { get; private set; }
        public PanelButton ButtonSave { get; private set; }
        public PanelButton ButtonSaveAndClose { get; private set; }
        public PanelButton ButtonExitWithoutSave { get; private set; }
        public PanelButton ButtonRefresh { get; private set; }

        /// <summary>
        /// The handler comes as a function that reads the event when the button is clicked, not as
        /// the event's delegate: at construction nobody has subscribed yet, so a captured delegate
        /// would stay null and later subscribers would never be called.
        /// </summary>
        private PanelButton AddButton(string text, Func<EventHandler> handler)
        {
            var button = new SimpleButton { Text = text, AutoSize = true };
            // A click with no subscriber does nothing, and the sender passed on is the panel
            // control, not the SimpleButton.
            button.Click += (sender, e) => handler()?.Invoke(this, e);
            panel.Controls.Add(button);
            return new PanelButton(button);
        }

        /// <summary>
        /// A button of the panel.
        /// </summary>
        public class PanelButton
        {
            public readonly SimpleButton button;

            public PanelButton(SimpleButton button)
            {
                this.button = button;
            }

            public ButtonType Type { get; set; }

            /// <summary>
            /// Enabled and Visible read and write the wrapped SimpleButton directly, so the wrapper
            /// keeps no copy of either.
            /// </summary>
            public bool Enabled
            {
                get { return button.Enabled; }
                set { button.Enabled = value; }
            }

            public bool Visible
            {
                get { return button.Visible; }
                set { button.Visible = value; }
            }
        }
    }
}
