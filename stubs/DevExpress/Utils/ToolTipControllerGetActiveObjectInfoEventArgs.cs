// Part of the stand-in for the DevExpress WinForms suite.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>Asks for the tooltip at a point of a control: the handler sets Info, or leaves it null for none.</summary>
    public partial class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control selectedControl, Point controlMousePosition)
        {
            SelectedControl = selectedControl;
            ControlMousePosition = controlMousePosition;
        }

        public Control SelectedControl { get; }

        /// <summary>The mouse position in SelectedControl's client coordinates.</summary>
        public Point ControlMousePosition { get; }

        public ToolTipControlInfo Info { get; set; }
    }
}
