// Part of the stand-in for the DevExpress WinForms suite.
using System.ComponentModel;

namespace DevExpress.XtraEditors.Controls
{
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    /// <summary>A value about to become the edit's value: the handler may change NewValue, or set Cancel to keep the old value.</summary>
    public partial class ChangingEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Only the new value is kept; DevExpress also gives OldValue.
        /// </summary>
        public ChangingEventArgs(object newValue)
        {
            NewValue = newValue;
        }

        public object NewValue { get; set; }
    }
}
