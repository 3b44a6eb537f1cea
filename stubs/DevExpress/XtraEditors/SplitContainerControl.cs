// Part of the stand-in for the DevExpress WinForms suite.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Two panels with a splitter (a SplitContainer): side by side when Horizontal, else one above the other.
    /// SplitterPosition is the size of the fixed panel (Panel1 unless FixedPanel is Panel2), set again when the control
    /// is resized; PanelVisibility hides one.
    /// </summary>
    public partial class SplitContainerControl : SplitContainer
    {
        private int splitterPosition;
        private SplitFixedPanel fixedPanel;
        private SplitPanelVisibility panelVisibility;

        public SplitContainerControl()
        {
            FixedPanel = SplitFixedPanel.Panel1;
        }

        public bool Horizontal
        {
            get { return Orientation == Orientation.Vertical; }
            set { Orientation = value ? Orientation.Vertical : Orientation.Horizontal; ApplySplitterPosition(); }
        }

        public new SplitFixedPanel FixedPanel
        {
            get { return fixedPanel; }
            set
            {
                fixedPanel = value;
                base.FixedPanel = (System.Windows.Forms.FixedPanel)value;
                ApplySplitterPosition();
            }
        }

        public SplitCollapsePanel CollapsePanel { get; set; }

        public int SplitterPosition
        {
            get { return splitterPosition; }
            set { splitterPosition = value; ApplySplitterPosition(); }
        }

        public SplitPanelVisibility PanelVisibility
        {
            get { return panelVisibility; }
            set
            {
                panelVisibility = value;
                Panel1Collapsed = value == SplitPanelVisibility.Panel2;
                Panel2Collapsed = value == SplitPanelVisibility.Panel1;
            }
        }

        private int Length
        {
            get { return (Horizontal ? Width : Height) - SplitterWidth; }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ApplySplitterPosition();
        }

        private void ApplySplitterPosition()
        {
            var distance = fixedPanel == SplitFixedPanel.Panel2 ? Length - splitterPosition : splitterPosition;
            if (splitterPosition > 0 && distance >= Panel1MinSize && distance <= Length - Panel2MinSize)
            {
                SplitterDistance = distance;
            }
        }
    }
}
