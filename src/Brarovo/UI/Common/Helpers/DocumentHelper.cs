using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Brarovo.Common;
using Brarovo.UI.DocumentManager;

namespace Brarovo.UI.Common.Helpers
{
    /// <summary>
    /// Checks made before a document is processed.
    /// </summary>
    public static class DocumentHelper
    {
        /// <summary>
        /// A document dated before the current business day moves past stock: the user confirms that once per date.
        /// </summary>
        public static bool CheckDocumentDate(IWin32Window owner, IConfirmableDocumentDateContainer container)
        {
            var date = container.DocumentDate;
            if (date >= DateTimeUtils.BusinessStartDateTime(DateTime.Now) || container.ConfirmedDate == date)
            {
                return true;
            }
            if (GuiUtil.ShowYesNoMessageBox(owner, string.Format(GuiCommon.Properties.Resources.DocumentHelperPastDateQuestion, date)) != DialogResult.Yes)
            {
                return false;
            }
            container.ConfirmedDate = date;
            return true;
        }

        /// <summary>
        /// Before a document marked processed is saved: without a row that has a product and an amount it cannot be
        /// processed (the user may save it unprocessed instead); its date is checked as CheckDocumentDate does.
        /// </summary>
        public static bool CheckIfProcess(IWin32Window owner, CheckEdit checkProcessed, GridColumn amountColumn, GridControl grid,
            GridColumn productColumn, IConfirmableDocumentDateContainer container)
        {
            if (!checkProcessed.Checked)
            {
                return true;
            }
            var view = (ColumnView)grid.MainView;
            var hasRows = Enumerable.Range(0, view.RowCount).Any(handle => view.GetRowCellValue(handle, productColumn) != null
                && Convert.ToDecimal(view.GetRowCellValue(handle, amountColumn) ?? 0m) != 0m);
            if (!hasRows)
            {
                if (GuiUtil.ShowYesNoMessageBox(owner, GuiCommon.Properties.Resources.DocumentHelperOnlyEmptyRowConfirmationMessage,
                        GuiCommon.Properties.Resources.DocumentHelperWithoutProcessConfirmationCaption) != DialogResult.Yes)
                {
                    return false;
                }
                checkProcessed.Checked = false;
                return true;
            }
            return CheckDocumentDate(owner, container);
        }
    }
}
