using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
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
        /// The grid written.
        /// </summary>
        public GridControl DataSource { get; set; }

        private void Export()
        {
            var view = DataSource?.MainView as ColumnView;
            if (view == null || view.RowCount == 0)
            {
                GuiUtil.ShowErrorMessage(this, Framework.Properties.Resources.ExcelExportControlNoDataForExport);
                return;
            }
            ExcelExport.Export(new ExcelExportParams { DataSource = DataSource });
        }
    }
}
