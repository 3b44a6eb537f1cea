/*
 * Helpers of the external order form: whether the supplier's answer is in, and running an action
 * on the thread that owns the form's controls.
 */
using System;
using Brarovo.Data;

namespace Brarovo.UI
{
    public partial class KonturExternalOrderForm
    {
        /// <summary>
        /// The supplier's answer has come: the confirmed columns show.
        /// </summary>
        private bool IsResponseReceived
        {
            get { return OrderDocument != null && OrderDocument.EdiStatus.IsResponseReceived(); }
        }

        private void InvokeIfNeeded(Action action)
        {
            // Invoke blocks until the action has run on the control's own thread, so callers from
            // other threads see it finished.
            if (InvokeRequired)
            {
                Invoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
