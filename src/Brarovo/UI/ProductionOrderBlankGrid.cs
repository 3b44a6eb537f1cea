/*
 * Lists production order blanks in a grid, filtered by the executor picked in a combo and by a
 * show-deleted checkbox. UpdateData loads every blank through EntityManager into blankListFull,
 * then UpdateBlankList copies the matching entries into records, which is the grid's data source,
 * and sorts them. Buttons, keys, double-click and a rebuilt context menu all map a grid row handle
 * back to an index in records before editing, copying or deleting. Forms opened from here report
 * saves through BlankUpdated, which adds new blanks to both lists and re-sorts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.Production;

namespace Brarovo.UI
{
    public partial class ProductionOrderBlankGrid : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Bound as the grid's DataSource, so handlers index it with GetDataSourceRowIndex; it is
        /// changed only between BeginDataUpdate and EndDataUpdate so the grid refreshes once.
        /// </summary>
        private readonly List<BlankRecord> records = new List<BlankRecord>();

        /// <summary>
        /// Every loaded blank regardless of executor; records holds a filtered subset of these same
        /// BlankRecord instances.
        /// </summary>
        private readonly List<BlankRecord> blankListFull = new List<BlankRecord>();

        public ProductionOrderBlankGrid()
        {
            InitializeComponent();
            gridControl.DataSource = records;
            // The combo is filled before UpdateData runs, because UpdateBlankList reads its
            // SelectedIndex to decide which blanks to show.
            var executorList = ProductionOrderParty.GetAllExecutors(Permission.CAN_ACCESS_PRODUCTION_BLANKS, true, true, null);
            ProductionOrderHelper.SetComboExecutor(null, executorList, comboExecutor, true, true);
            UpdateData();
            ApplyDeletedFilter();
            // Clears any existing grid sort and shows the newest DateStart first, while
            // SortRecords keeps the list itself ascending.
            gridView.SortInfo.ClearSorting();
            columnDateStart.SortIndex = 0;
            columnDateStart.SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
        }

        private void UpdateData()
        {
            // Reloads every blank and wraps each in a BlankRecord before the filtered list is
            // rebuilt from it.
            blankListFull.Set(EntityManager.INSTANCE.GetAll<ProductionOrderBlank>().Select(blank => new BlankRecord(blank)));
            UpdateBlankList();
            SetButtonsEnabled();
            var executorList = ProductionOrderParty.GetAllExecutors(Permission.CAN_ACCESS_PRODUCTION_BLANKS, true, true, null);
            // Passing the current selection back in keeps the chosen executor across refreshes.
            ProductionOrderHelper.SetComboExecutor(comboExecutor.SelectedItem as ProductionOrderParty, executorList, comboExecutor, true, true);
            // Item 0 acts as the all-executors entry (see UpdateBlankList), so Create needs at
            // least one real executor after it.
            buttonCreate.Enabled = comboExecutor.Properties.Items.Count > 1;
        }

        private void UpdateBlankList()
        {
            gridView.BeginDataUpdate();
            try
            {
                records.Clear();
                var currentExecutor = comboExecutor.EditValue as ProductionOrderParty;
                // With nothing usable selected the list stays empty; the finally block still ends
                // the update, so the grid shows no rows.
                if (currentExecutor == null && comboExecutor.SelectedIndex != 0 )
                    return;
                if (comboExecutor.SelectedIndex == 0)
                {
                    records.AddRange(blankListFull);
                }
                else
                {
                    records.AddRange(blankListFull.Where(blank => blank.Executor.Equals(currentExecutor)));
                }
                // Sorting happens inside the data update so the grid sees the final order in one
                // refresh.
                SortRecords();
            }
            finally
            {
                gridView.EndDataUpdate();
            }
        }

        private void SetButtonsEnabled()
        {
            // Edit is reset first so it only stays off when nothing is selected; a deleted blank
            // can still be opened for edit, while Delete is disabled for it.
            buttonEdit.Enabled = true;
            var selected = gridView.GetSelectedRecords<BlankRecord>().FirstOrDefault();
            if (selected == null)
            {
                buttonDelete.Enabled = buttonCopy.Enabled = buttonEdit.Enabled = false;
            }
            else
            {
                buttonDelete.Enabled = !selected.Deleted;
                // Franchise replicas can be edited but not copied.
                buttonCopy.Enabled = !selected.ProductionBlank.IsFranchiseReplica;
            }
        }

        private void SortRecords()
        {
            // Orders by DateStart ascending, then executor text, then deleted first: for e1
            // deleted and e2 not, true.CompareTo(false) is 1, negated to -1, so e1 goes first.
            records.Sort((e1, e2) =>
                {
                    var val = e1.ProductionBlank.DateStart.CompareTo(e2.ProductionBlank.DateStart);
                    if (val == 0)
                        val = string.Compare(e1.Executor.ToString(), e2.Executor.ToString(), StringComparison.CurrentCulture);
                    if (val == 0)
                        val = -1 * e1.Deleted.CompareTo(e2.Deleted);
                    return val;
                });
        }

        private void DoEditBlank(BlankRecord blankRecord, bool isCopy)
        {
            // Null arrives from a double-click outside any cell and is ignored.
            if (blankRecord == null)
                return;
            var departmentName = blankRecord.Department != null ? blankRecord.Department.ToString() : Resources.ProductionOrderBlankGridUnknownDepartment; 
            string caption;
            if (isCopy)
            {
                // A copy gets a new-form caption; an edit caption includes the date and, when
                // present, the blank name.
                caption = Resources.ProductionOrderHelperNewOrderFormFor + departmentName;
            }
            else
            {
                var dateString = blankRecord.DateStart.ToShortDateString();
                caption = String.IsNullOrWhiteSpace(blankRecord.BlankName) ? 
                    String.Format(Resources.ProductionOrderBlankCaptionWithoutBlankName, departmentName, dateString) :
                    String.Format(Resources.ProductionOrderBlankCaptionWithBlankName, blankRecord.BlankName, departmentName, dateString);
            }
            // && binds before ||, so the third argument is true for a deleted blank opened for
            // edit or for any franchise replica; copying a deleted non-replica blank passes false.
            var form = new ProductionOrderBlankForm(blankRecord.ProductionBlank, isCopy, !isCopy && blankRecord.Deleted || blankRecord.ProductionBlank.IsFranchiseReplica)
                       {
                           Dock = DockStyle.Fill
                       };
            // Saves made in the form come back through BlankUpdated so the grid stays current
            // without a full reload.
            form.OnUpdateBlank += BlankUpdated;
            TabManager.INSTANCE.AddOrSelectPage(form, caption, caption, ControlExtentions.ControlExtensions.CheckForClose);
        }

        private void DeleteSelectedOrderBlank()
        {
            // Negative handles mean no data row is focused.
            if (gridView.FocusedRowHandle < 0)
                return;
            // Translates the visible row handle into an index in records; valid only because
            // records is the data source.
            var row = records[gridView.GetDataSourceRowIndex(gridView.FocusedRowHandle)];
            if (row.Deleted)
                 return;
            // Blanks whose DateEnd is before today cannot be deleted; for example, one that ended
            // yesterday only shows an info message.
            if (row.DateEnd < DateTime.Now.Date)
            {
                GuiUtil.ShowInfoMessage(this, Resources.ProductionOrderBlankGridCanNotDeleteInactiveForms);
                return;
            }
            // A blank actual now gets the active-form warning; any other, such as a future one, is
            // confirmed with its start date.
            if (row.ProductionBlank.IsActual(DateTime.Now))
            {
                if (GuiUtil.ShowYesNoMessageBox(this, Resources.ProductionOrderBlankGridDeleteActiveForm) != DialogResult.Yes)
                return;
            }
            else
            {
                if (GuiUtil.ShowYesNoMessageBox(this, String.Format(Resources.ProductionOrderBlankGridDeleteFormFor, row.DateStart.Date.ToShortDateString())) != DialogResult.Yes)
                    return;
            }
            var helper = new AsyncCallHelper();
            var call = ServiceClientFactory.ProductionOrderBlankService.DeleteProductionOrderBlank(row.ProductionBlank);
            // Everything is reloaded only when the service call reports success; otherwise the
            // grid stays unchanged.
            if (helper.Call(call))
                UpdateData();
        }

        private void ApplyDeletedFilter()
        {
            // Batching the clear and add avoids refiltering the grid twice.
            gridView.ActiveFilter.BeginUpdate();
            try
            {
                gridView.ActiveFilter.Clear();
                if(!chkShowDeleted.Checked)
                    gridView.ActiveFilter.Add(columnDeleted, new ColumnFilterInfo("[Deleted]=false"));
                // The Deleted column is only shown when deleted rows are.
                columnDeleted.Visible = chkShowDeleted.Checked;
            }
            finally
            {
                gridView.ActiveFilter.EndUpdate();
            }
        }

        private void BlankUpdated(ProductionOrderBlank blank, bool newBlank)
        {
            gridView.BeginDataUpdate();
            try
            {
                // Edited blanks need only a re-sort; new ones are added to both lists directly,
                // without the executor check of UpdateBlankList.
                if (newBlank)
                {
                    var newRecord = new BlankRecord(blank);
                    records.Add(newRecord);
                    blankListFull.Add(newRecord);
                }
                SortRecords();
            }
            finally
            {
                gridView.EndDataUpdate();
            }
        }

        private void comboDepartment_EditValueChanged(object sender, EventArgs e)
        {
            // Only rebuilds the filtered list from blankListFull; no data is reloaded.
            UpdateBlankList();
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            UpdateData();
        }

        private void buttonCreate_Click(object sender, EventArgs e)
        {
            ProductionOrderParty executor;
            // With the all-executors entry selected a dialog asks which executor to create for;
            // cancelling aborts.
            if (comboExecutor.SelectedIndex == 0)
            {
                using (var dlg = new BlankDepartmentChoose())
                {
                    dlg.SetData();
                    dlg.ShowDialog();
                    if (dlg.DialogResult != DialogResult.OK)
                        return;
                    executor = dlg.Executor;
                }
            }
            else
                executor = comboExecutor.EditValue as ProductionOrderParty;

            // Nothing is created when no executor was chosen or it has no department.
            if (executor?.Department != null)
                ProductionOrderHelper.CreateBlank(executor.Department, BlankUpdated);
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            DeleteSelectedOrderBlank();
        }

        private void EditSelectedRecord()
        {
            if (gridView.FocusedRowHandle < 0)
                return;
            var row = records[gridView.GetDataSourceRowIndex(gridView.FocusedRowHandle)];
            DoEditBlank(row, false);
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            EditSelectedRecord();
        }

        private void buttonCopy_Click(object sender, EventArgs e)
        {
            BlankRecord row = null;
            // From the context menu the row comes from the menu item's Tag; from the button it is
            // the focused row.
            var menu = sender as DXMenuItem;
            if (menu != null)
                row = menu.Tag as BlankRecord;
            else
                if (gridView.FocusedRowHandle >= 0)
                    row = records[gridView.GetDataSourceRowIndex(gridView.FocusedRowHandle)];
            if (row == null)
                return;
            DoEditBlank(row, true);
        }

        private void chkShowDeleted_CheckedChanged(object sender, EventArgs e)
        {
            ApplyDeletedFilter();
        }

        private void gridView_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete removes and Enter edits the focused blank, the same paths the buttons use.
            switch (e.KeyCode)
            {
                    case Keys.Delete:
            DeleteSelectedOrderBlank();
                        break;
                    case Keys.Enter:
            EditSelectedRecord();
                        break;
            }
        }

        private void gridBlanksView_FocusedDataRecordChanged(object sender, FocusedDataRecordChangedEventArgs e)
        {
            SetButtonsEnabled();
        }

        private void gridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // The menu is only rebuilt when the click lands on a data row.
            if (e.Menu == null || e.HitInfo.RowHandle < 0 || !e.HitInfo.InRow)
                return;
            BlankRecord row = null;
            if (e.HitInfo.RowHandle >= 0)
                row = records[gridView.GetDataSourceRowIndex(e.HitInfo.RowHandle)];
            e.Allow = true;
            // Default grid items are replaced by the blank actions.
            e.Menu.Items.Clear();
            ContextMenuHelper.AddMenuItem(e.Menu, Resources.ProductionOrderBlankGridCreate, row, buttonCreate_Click);
            if (row != null)
            {
                // Copy and Delete get the same conditions SetButtonsEnabled uses: not a franchise
                // replica, and not already deleted.
                ContextMenuHelper.AddMenuItem(e.Menu, Resources.ProductionOrderBlankGridCopy, row, buttonCopy_Click, false, !row.ProductionBlank.IsFranchiseReplica);
                ContextMenuHelper.AddMenuItem(e.Menu, Resources.ProductionOrderBlankGridEdit, row, buttonEdit_Click);
                ContextMenuHelper.AddMenuItem(e.Menu, Resources.ProductionOrderBlankGridDelete, row, buttonDelete_Click, false, !row.Deleted);
            }
        }

        private void gridBlanks_DoubleClick(object sender, EventArgs e)
        {
            var menu = sender as DXMenuItem;
            BlankRecord row = null;
            if (menu != null)
                row = menu.Tag as BlankRecord;
            else
            {
                var control = sender as Control;
                if (control != null)
                {
                    // Hit-tests the current mouse position; a click outside a row cell leaves row
                    // null so DoEditBlank does nothing.
                    var info = gridView.CalcHitInfo(control.PointToClient(MousePosition));
                    if(info.InRowCell)
                        row = records[gridView.GetDataSourceRowIndex(info.RowHandle)]; 
                }
            }
            DoEditBlank(row, false);
        }

        private void gridBlanksView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (!gridView.IsValidDataRow(e.RowHandle))
                return;
            var row = records[gridView.GetDataSourceRowIndex(e.RowHandle)];
            // Deleted rows are struck through and skip the bold check.
            if (row.Deleted)
            {
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Strikeout);
                return;
            }
            // Blanks actual today are drawn bold, all others regular, matching the two legend
            // labels.
            e.Appearance.Font = row.ProductionBlank.IsActual(DateTime.Today) ? new Font(e.Appearance.Font, FontStyle.Bold) : new Font(e.Appearance.Font, FontStyle.Regular);
        }

        private void gridViewBlanks_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column == columnDateEnd)
            {
                // An end date at or past the server's MaxDate is drawn as a dash instead of the
                // date.
                if ((DateTime) e.CellValue >= DateTimeServerConstants.MaxDate)
                    e.DisplayText = "-";
            }
        }
    }
}
