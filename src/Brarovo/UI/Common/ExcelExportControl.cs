using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Brarovo.UI.Common.Helpers;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// The Excel button of a list: writes its grid to an .xlsx file (or says that there is nothing to write).
    /// </summary>
    public class ExcelExportControl : XtraUserControl
    {
        public ExcelExportControl()
        {
            var button = new SimpleButton { Text = "Excel", Image = Production.Resources.excelIconSmall, Dock = DockStyle.Fill };
            button.Click += (sender, e) => Export();
            Controls.Add(button);
        }

        /// <summary>
        /// Raised before the grid is written (the page may set the header details then), and after.
        /// </summary>
        public event Action BeforeExport;

        public event Action AfterExport;

        /// <summary>
        /// The grid written.
        /// </summary>
        public GridControl DataSource { get; set; }

        /// <summary>
        /// Other grids written below it.
        /// </summary>
        public IEnumerable<GridView> AdditionalDataSources { get; set; }

        /// <summary>
        /// Lines written above it.
        /// </summary>
        public IEnumerable<string> HeaderDetails { get; set; }

        private void Export()
        {
            BeforeExport?.Invoke();
            try
            {
                var view = DataSource?.MainView as ColumnView;
                if (view == null || view.RowCount == 0)
                {
                    GuiUtil.ShowErrorMessage(this, Framework.Properties.Resources.ExcelExportControlNoDataForExport);
                    return;
                }
                ExcelExport.Export(new ExcelExportParams { DataSource = DataSource, HeaderDetails = HeaderDetails, AdditionalViews = AdditionalDataSources });
            }
            finally
            {
                AfterExport?.Invoke();
            }
        }
    }
}
