// Part of the stand-in for the DevExpress WinForms suite.
using System;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridOptionsView
    {
        private NewItemRowPosition newItemRowPosition;

        internal event EventHandler Changed;

        public bool ColumnAutoWidth { get; set; } = true;

        public bool EnableAppearanceOddRow { get; set; }

        /// <summary>
        /// Only setting NewItemRowPosition refreshes the view; DevExpress redraws for any option,
        /// while here the others apply at the next render.
        /// </summary>
        public NewItemRowPosition NewItemRowPosition
        {
            get { return newItemRowPosition; }
            set { newItemRowPosition = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public GroupFooterShowMode GroupFooterShowMode { get; set; }

        public bool ShowAutoFilterRow { get; set; }

        public bool ShowColumnHeaders { get; set; } = true;

        public ShowButtonModeEnum ShowButtonMode { get; set; }

        public bool ShowDetailButtons { get; set; } = true;

        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }

        public bool ShowFooter { get; set; }

        public bool ShowGroupPanel { get; set; } = true;

        public DefaultBoolean ShowHorizontalLines { get; set; } = DefaultBoolean.Default;

        public DefaultBoolean ShowVerticalLines { get; set; } = DefaultBoolean.Default;

        public DefaultBoolean ShowPreviewRowLines { get; set; } = DefaultBoolean.Default;
    }
}
