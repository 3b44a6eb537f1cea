// Part of the stand-in for the DevExpress WinForms suite.
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridOptionsView
    {
        public bool ColumnAutoWidth { get; set; } = true;

        public bool EnableAppearanceOddRow { get; set; }

        public GroupFooterShowMode GroupFooterShowMode { get; set; }

        public bool ShowAutoFilterRow { get; set; }

        public ShowButtonModeEnum ShowButtonMode { get; set; }

        public bool ShowDetailButtons { get; set; } = true;

        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }

        public bool ShowFooter { get; set; }

        public DefaultBoolean ShowHorizontalLines { get; set; } = DefaultBoolean.Default;

        public DefaultBoolean ShowVerticalLines { get; set; } = DefaultBoolean.Default;

        public DefaultBoolean ShowPreviewRowLines { get; set; } = DefaultBoolean.Default;
    }
}
