// Part of the stand-in for the DevExpress WinForms suite.
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>
    /// Shows tooltips in a ToolTip: the text ShowHint gives, or, for a watched control (a grid's ToolTipController),
    /// the text that GetActiveObjectInfo gives once the mouse rests over the control.
    /// </summary>
    public partial class ToolTipController
    {
        private readonly ToolTip toolTip = new ToolTip();
        private readonly Timer restTimer = new Timer { Interval = 500 };
        private Control pointed;
        private Control hintOwner;
        private string hintText;

        public ToolTipController()
        {
            restTimer.Tick += RestTimerTick;
        }

        public ToolTipController(IContainer container)
            : this()
        {
            container.Add(this);
        }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        /// <summary>Shows a text by the mouse, over the active form (else the last one shown: under Xvfb no form is active).</summary>
        public void ShowHint(string toolTipText)
        {
            var form = Form.ActiveForm ?? Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
            if (form != null)
            {
                Show(form, toolTipText);
            }
        }

        public void HideHint()
        {
            if (hintOwner != null)
            {
                toolTip.Hide(hintOwner);
            }
            hintOwner = null;
            hintText = null;
        }

        /// <summary>Asks GetActiveObjectInfo for a tooltip when the mouse rests over the control (or a child of it).</summary>
        internal void Watch(Control control)
        {
            Watch(control, control);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                restTimer.Dispose();
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Watch(Control control, Control selected)
        {
            control.MouseMove += (sender, e) =>
            {
                pointed = selected;
                restTimer.Stop();
                restTimer.Start();
            };
            control.MouseLeave += (sender, e) =>
            {
                restTimer.Stop();
                HideHint();
            };
            foreach (Control child in control.Controls)
            {
                Watch(child, selected);
            }
        }

        private void RestTimerTick(object sender, EventArgs e)
        {
            restTimer.Stop();
            if (!Active || pointed == null || !pointed.IsHandleCreated)
            {
                return;
            }
            var args = new ToolTipControllerGetActiveObjectInfoEventArgs(pointed, pointed.PointToClient(Control.MousePosition));
            GetActiveObjectInfo?.Invoke(this, args);
            var text = args.Info?.Text;
            if (string.IsNullOrEmpty(text))
            {
                HideHint();
                return;
            }
            Show(pointed, text);
        }

        private void Show(Control owner, string text)
        {
            if (owner == hintOwner && text == hintText)
            {
                return;
            }
            HideHint();
            var point = owner.PointToClient(Control.MousePosition);
            toolTip.Show(text, owner, point.X + 16, point.Y + 16, AutoPopDelay);
            hintOwner = owner;
            hintText = text;
        }
    }
}
