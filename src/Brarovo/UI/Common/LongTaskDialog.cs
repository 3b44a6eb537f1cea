/*
 * Runs blocking work on the UI thread behind a modal window: ShowDialog starts the modal loop,
 * OnShown calls the DoWork handlers synchronously, and setting DialogResult ends the loop. A
 * failure is kept in error and rethrown by ShowDialog after the window has closed, with its
 * original stack trace.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// A "please wait" window that runs its DoWork handlers once shown and closes when they are done.
    /// </summary>
    public class LongTaskDialog : Form
    {
        private Exception error;

        public LongTaskDialog()
        {
            InitializeComponent();
        }

        public event DoWorkEventHandler DoWork;

        /// <summary>
        /// Shows the window, runs the work and closes; an error of the work is thrown on.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            var result = base.ShowDialog();
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
            return result;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Paints the label and bar before the handlers block the thread; without this the
            // window could stay blank while the work runs.
            Refresh();
            try
            {
                // Handlers get no argument, and any Result they set is not read.
                DoWork?.Invoke(this, new DoWorkEventArgs(null));
                DialogResult = DialogResult.OK;
            }
            catch (Exception exception)
            {
                error = exception;
                DialogResult = DialogResult.Abort;
            }
        }

        private void InitializeComponent()
        {
            var label = new Label
            {
                Text = "Please wait...",
                Dock = DockStyle.Top,
                Height = 32,
                TextAlign = ContentAlignment.MiddleCenter
            };
            var progressBar = new ProgressBar
            {
                Style = ProgressBarStyle.Marquee,
                Dock = DockStyle.Top,
                Height = 18
            };
            Controls.Add(progressBar);
            Controls.Add(label);
            Padding = new Padding(12);
            ClientSize = new Size(300, 80);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Working";
        }
    }
}
