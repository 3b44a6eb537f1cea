// Part of the stand-in for the DevExpress WinForms suite.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// The table view: fills its GridControl's DataGridView with the rows (one DataGridView column per visible
    /// column), and the new item row under them when OptionsView.NewItemRowPosition asks for it. Cells are edited in
    /// an editor that the column's ColumnEdit creates, laid over the cell; an editable check box cell toggles on click
    /// (its repository item's Click first). Other clicks on cells and on headers raise Click; a click on a header sorts
    /// by that column where sorting is allowed; the right mouse button opens the row menu (or, on a header, the column
    /// menu) that PopupMenuShowing fills.
    /// With OptionsFind.AlwaysVisible a find box above the rows filters them.
    /// </summary>
    public partial class GridView : ColumnView
    {
        private readonly List<GridColumn> shownColumns = new List<GridColumn>();
        private DataGridView grid;
        private Panel footer;
        private TextBox findBox;
        private int syncing;
        private bool columnsDirty = true;
        private bool clickOnFocusedCell;
        private readonly Timer clickEditTimer = new Timer { Interval = SystemInformation.DoubleClickTime };
        private GridEditorHost editorHost;
        private object editingRow;
        private GridColumn editingColumn;
        private object editingOriginal;
        private RepositoryItemTextEdit defaultTextItem;
        private RepositoryItemDateEdit defaultDateItem;

        public GridView()
        {
            OptionsView.Changed += (sender, e) => RefreshData();
            clickEditTimer.Tick += (sender, e) =>
            {
                clickEditTimer.Stop();
                ShowEditor();
            };
        }

        public event PopupMenuShowingEventHandler PopupMenuShowing;

        /// <summary>Raised for each shown data cell as it is drawn; what the handler sets in DisplayText and Appearance is what the cell shows.</summary>
        public event RowCellCustomDrawEventHandler CustomDrawCell;

        public event RowCellStyleEventHandler RowCellStyle;

        public event RowCellAlignmentEventHandler RowCellDefaultAlignment;

        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();

        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();

        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();

        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();

        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();

        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();

        public DrawFocusRectStyle FocusRectStyle { get; set; }

        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();

        public GridViewPrintAppearances AppearancePrint { get; } = new GridViewPrintAppearances();

        /// <summary>Totals per group of rows; the stand-in groups no rows and keeps them only.</summary>
        public GridSummaryItemCollection GroupSummary { get; } = new GridSummaryItemCollection();

        public int FixedLineWidth { get; set; } = 2;

        /// <summary>The height of the column header row (0 for the default).</summary>
        public int ColumnPanelRowHeight { get; set; }

        protected override bool AutoPopulateColumns
        {
            get { return OptionsBehavior.AutoPopulateColumns; }
        }

        protected override bool IsMultiSelect
        {
            get { return OptionsSelection.MultiSelect; }
        }

        protected override bool ShowsNewItemRow
        {
            get { return OptionsView.NewItemRowPosition != NewItemRowPosition.None; }
        }

        private bool IsShown
        {
            get { return grid != null && GridControl.IsHandleCreated; }
        }

        public override void ShowEditor()
        {
            if (editorHost != null || !IsShown)
            {
                return;
            }
            var handle = FocusedRowHandle;
            var rowIndex = ToRowIndex(handle);
            var column = FocusedColumn ?? shownColumns.FirstOrDefault();
            var columnIndex = shownColumns.IndexOf(column);
            if (rowIndex < 0 || rowIndex >= grid.Rows.Count || columnIndex < 0 || !CanEditColumn(column) || IsCheckColumn(column))
            {
                return;
            }
            if (column != FocusedColumn)
            {
                SetFocus(handle, column);
            }
            if (!RaiseShowingEditor() || (GetRow(handle) == null && !AddNewRow()))
            {
                return;
            }
            var item = column.ColumnEdit ?? GetDefaultRepositoryItem(column);
            var editor = item.CreateEditor();
            editor.AttachProperties(item);
            editingOriginal = GetRowCellValue(handle, column);
            editor.InitEditValue(editingOriginal);
            editingRow = GetRow(handle);
            editingColumn = column;
            editor.EditValueChanged += EditorValueChanged;
            editor.KeyDown += EditorKeyDown;
            editorHost = new GridEditorHost(this, editor);
            editorHost.Leave += EditorHostLeave;
            Sync(() =>
            {
                if (!grid.Rows[rowIndex].Displayed && grid.DisplayedRowCount(false) > 0)
                {
                    grid.FirstDisplayedScrollingRowIndex = rowIndex;
                }
                grid.CurrentCell = grid[columnIndex, rowIndex];
            });
            PositionEditor();
            GridControl.Controls.Add(editorHost);
            editorHost.BringToFront();
            editor.Focus();
        }

        public override void HideEditor()
        {
            DetachEditor();
        }

        public override void CloseEditor()
        {
            if (editorHost == null)
            {
                return;
            }
            var row = editingRow;
            var column = editingColumn;
            var original = editingOriginal;
            var value = editorHost.Editor.EditValue;
            DetachEditor();
            PostValue(row, column, original, value);
        }

        public override void PostEditor()
        {
            if (editorHost == null)
            {
                return;
            }
            var original = editingOriginal;
            editingOriginal = editorHost.Editor.EditValue;
            PostValue(editingRow, editingColumn, original, editingOriginal);
        }

        /// <summary>What is at a point of the GridControl's client area.</summary>
        public GridHitInfo CalcHitInfo(Point point)
        {
            var info = CreateHitInfo();
            info.HitPoint = point;
            if (!IsShown)
            {
                return info;
            }
            var hit = grid.HitTest(point.X - grid.Left, point.Y - grid.Top);
            if (hit.ColumnIndex >= 0 && hit.ColumnIndex < shownColumns.Count)
            {
                info.Column = shownColumns[hit.ColumnIndex];
            }
            info.InColumn = hit.Type == DataGridViewHitTestType.ColumnHeader;
            if (hit.RowIndex >= 0)
            {
                info.RowHandle = ToHandle(hit.RowIndex);
                info.InRow = true;
                info.InRowCell = hit.Type == DataGridViewHitTestType.Cell;
            }
            return info;
        }

        public GridHitInfo CalcHitInfo(int x, int y)
        {
            return CalcHitInfo(new Point(x, y));
        }

        /// <summary>Widens or narrows the visible columns to fit their header and cell texts.</summary>
        public void BestFitColumns()
        {
            if (!IsShown)
            {
                return;
            }
            BeginUpdate();
            foreach (var column in shownColumns)
            {
                var texts = Enumerable.Range(0, RowCount).Select(h => GetRowCellDisplayText(h, column)).Concat(new[] { GetHeaderText(column) });
                column.Width = texts.Max(text => TextRenderer.MeasureText(text, grid.Font).Width) + 12;
            }
            EndUpdate();
        }

        /// <summary>Handles a key pressed in the grid while no cell is edited; true when the view took it.</summary>
        internal bool ProcessGridKey(Keys keyData)
        {
            if (editorHost != null)
            {
                return false;
            }
            if (keyData != Keys.Enter && keyData != Keys.F2 && keyData != Keys.Tab && keyData != (Keys.Tab | Keys.Shift) && keyData != Keys.Escape)
            {
                return false;
            }
            var e = new KeyEventArgs(keyData);
            RaiseKeyDown(e);
            if (e.Handled)
            {
                return true;
            }
            if (keyData == Keys.Enter || keyData == Keys.F2)
            {
                ShowEditor();
                // Enter stays on the row, whether or not a cell opens.
                return editorHost != null || keyData == Keys.Enter;
            }
            return false;
        }

        /// <summary>Handles Enter, Tab and Escape in the in-place editor; true when the view took the key.</summary>
        internal bool ProcessEditorKey(Keys keyData)
        {
            if (editorHost == null || (keyData != Keys.Enter && keyData != Keys.Tab && keyData != (Keys.Tab | Keys.Shift) && keyData != Keys.Escape))
            {
                return false;
            }
            var e = new KeyEventArgs(keyData);
            RaiseKeyDown(e);
            if (e.Handled)
            {
                return true;
            }
            if (keyData == Keys.Escape)
            {
                HideEditor();
                return true;
            }
            CloseEditor();
            if (keyData != Keys.Enter)
            {
                MoveFocusedColumn(keyData == Keys.Tab ? 1 : -1);
            }
            return true;
        }

        /// <summary>Runs a change of the DataGridView that is not the user's doing, then shows the view's focus and selection again.</summary>
        internal void RunWithoutUserFocus(Action action)
        {
            Sync(action);
            if (IsShown)
            {
                Sync(ShowFocusAndSelection);
            }
        }

        internal override bool CanEditColumn(GridColumn column)
        {
            return OptionsBehavior.Editable && !OptionsBehavior.ReadOnly && base.CanEditColumn(column);
        }

        internal virtual GridHitInfo CreateHitInfo()
        {
            return new GridHitInfo();
        }

        /// <summary>The text of a column's header.</summary>
        internal virtual string GetHeaderText(GridColumn column)
        {
            return string.IsNullOrEmpty(column.Caption) ? column.FieldName : column.Caption;
        }

        protected override void OnGridControlChanged()
        {
            DetachEditor();
            if (grid != null)
            {
                UnhookGrid();
            }
            var target = GridControl != null && GridControl.MainView == this ? GridControl : null;
            grid = target?.Grid;
            footer = target?.Footer;
            findBox = target?.FindBox;
            if (grid != null)
            {
                HookGrid();
            }
            base.OnGridControlChanged();
        }

        protected override void OnRefreshData()
        {
            LoadRows();
            if (GridControl != null && GridControl.MainView == this && grid == null)
            {
                OnGridControlChanged();
                return;
            }
            Render();
        }

        protected override void OnLayoutChanged()
        {
            var target = GridControl != null && GridControl.MainView == this ? GridControl.Grid : null;
            if (target != grid)
            {
                OnGridControlChanged();
                return;
            }
            columnsDirty = true;
            Render();
        }

        protected override void OnFocusChanged()
        {
            if (editorHost != null && (GetRow(FocusedRowHandle) != editingRow || FocusedColumn != editingColumn))
            {
                CloseEditor();
            }
            if (IsShown && syncing == 0)
            {
                Sync(ShowFocusAndSelection);
            }
        }

        protected override void OnRowValuesChanged(int rowHandle)
        {
            var rowIndex = ToRowIndex(rowHandle);
            if (IsShown && rowIndex >= 0 && rowIndex < grid.Rows.Count && shownColumns.Count > 0)
            {
                Sync(() => FillRow(rowIndex));
                footer.Invalidate();
            }
        }

        private void Render()
        {
            if (!IsShown)
            {
                return;
            }
            Sync(() =>
            {
                if (columnsDirty)
                {
                    BuildColumns();
                }
                ApplyOptions();
                grid.Rows.Clear();
                var count = RowCount + (ShowsNewItemRow ? 1 : 0);
                if (count > 0 && shownColumns.Count > 0)
                {
                    grid.Rows.Add(count);
                    for (var rowIndex = 0; rowIndex < count; rowIndex++)
                    {
                        FillRow(rowIndex);
                    }
                }
                ShowFocusAndSelection();
            });
            UpdateFooter();
            PositionEditor();
        }

        private void BuildColumns()
        {
            columnsDirty = false;
            grid.Columns.Clear();
            shownColumns.Clear();
            shownColumns.AddRange(VisibleColumns);
            foreach (var column in shownColumns)
            {
                var isCheck = IsCheckColumn(column);
                DataGridViewColumn gridColumn = isCheck ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                gridColumn.HeaderText = GetHeaderText(column);
                gridColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
                gridColumn.ReadOnly = true;
                gridColumn.Tag = column;
                // Only left-fixed columns stay in place, as frozen DataGridView columns; a column
                // fixed to the right scrolls with the rest, unlike in DevExpress.
                gridColumn.Frozen = column.Fixed == FixedStyle.Left;
                if (OptionsView.ColumnAutoWidth)
                {
                    gridColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    gridColumn.FillWeight = Math.Max(1, column.Width);
                }
                else
                {
                    gridColumn.Width = Math.Max(10, column.Width);
                }
                if (!isCheck)
                {
                    gridColumn.DefaultCellStyle.Alignment = ToContentAlignment(GetDefaultAlignment(column));
                }
                if (column.AppearanceCell.Options.UseForeColor)
                {
                    gridColumn.DefaultCellStyle.ForeColor = column.AppearanceCell.ForeColor;
                }
                if (column.AppearanceCell.Options.UseBackColor)
                {
                    gridColumn.DefaultCellStyle.BackColor = column.AppearanceCell.BackColor;
                }
                if (column.AppearanceCell.Options.UseFont && column.AppearanceCell.Font != null)
                {
                    gridColumn.DefaultCellStyle.Font = column.AppearanceCell.Font;
                }
                if (column.AppearanceHeader.TextOptions.HAlignment != HorzAlignment.Default)
                {
                    gridColumn.HeaderCell.Style.Alignment = ToContentAlignment(column.AppearanceHeader.TextOptions.HAlignment);
                }
                grid.Columns.Add(gridColumn);
            }
        }

        private void ApplyOptions()
        {
            grid.MultiSelect = OptionsSelection.MultiSelect;
            // A banded view shows its bands' captions in the header row even without column headers.
            grid.ColumnHeadersVisible = OptionsView.ShowColumnHeaders || this is BandedGrid.BandedGridView;
            findBox.Visible = OptionsFind.AlwaysVisible;
            grid.AlternatingRowsDefaultCellStyle.BackColor = OptionsView.EnableAppearanceOddRow && Appearance.OddRow.Options.UseBackColor
                ? Appearance.OddRow.BackColor
                : Color.Empty;
            if (Appearance.SelectedRow.Options.UseBackColor)
            {
                grid.DefaultCellStyle.SelectionBackColor = Appearance.SelectedRow.BackColor;
            }
            if (Appearance.SelectedRow.Options.UseForeColor)
            {
                grid.DefaultCellStyle.SelectionForeColor = Appearance.SelectedRow.ForeColor;
            }
            if (ColumnPanelRowHeight > 0)
            {
                grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                grid.ColumnHeadersHeight = ColumnPanelRowHeight;
            }
            var horizontal = OptionsView.ShowHorizontalLines != DefaultBoolean.False;
            var vertical = OptionsView.ShowVerticalLines != DefaultBoolean.False;
            grid.CellBorderStyle = horizontal && vertical
                ? DataGridViewCellBorderStyle.Single
                : horizontal ? DataGridViewCellBorderStyle.SingleHorizontal
                : vertical ? DataGridViewCellBorderStyle.SingleVertical
                : DataGridViewCellBorderStyle.None;
            foreach (var column in shownColumns)
            {
                var sortGlyph = column.SortOrder == ColumnSortOrder.Ascending
                    ? SortOrder.Ascending
                    : column.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
                grid.Columns[shownColumns.IndexOf(column)].HeaderCell.SortGlyphDirection = sortGlyph;
            }
        }

        /// <summary>Fills a row of the DataGridView (the last one is the new item row when the view shows it).</summary>
        private void FillRow(int rowIndex)
        {
            var handle = ToHandle(rowIndex);
            var cells = grid.Rows[rowIndex].Cells;
            for (var i = 0; i < shownColumns.Count; i++)
            {
                var column = shownColumns[i];
                var value = GetRowCellValue(handle, column);
                cells[i].Value = IsCheckColumn(column) ? (object)(value is bool && (bool)value) : GetDisplayText(column, value);
            }
        }

        private void ShowFocusAndSelection()
        {
            var rowIndex = ToRowIndex(FocusedRowHandle);
            if (rowIndex < 0 || shownColumns.Count == 0 || rowIndex >= grid.Rows.Count)
            {
                return;
            }
            var columnIndex = shownColumns.IndexOf(FocusedColumn);
            if (columnIndex < 0)
            {
                columnIndex = grid.CurrentCell != null ? grid.CurrentCell.ColumnIndex : 0;
            }
            grid.CurrentCell = grid[columnIndex, rowIndex];
            grid.ClearSelection();
            foreach (var selected in GetSelectedRows())
            {
                if (selected < grid.Rows.Count)
                {
                    grid.Rows[selected].Selected = true;
                }
            }
            if (rowIndex == RowCount)
            {
                grid.Rows[rowIndex].Selected = true;
            }
        }

        /// <summary>The row handle of a DataGridView row: its index, or NewItemRowHandle for the row under the data rows.</summary>
        private int ToHandle(int rowIndex)
        {
            // The new item row is always the last row here, even with NewItemRowPosition.Top,
            // where DevExpress shows it above the data rows.
            return rowIndex == RowCount ? GridControl.NewItemRowHandle : rowIndex;
        }

        private int ToRowIndex(int rowHandle)
        {
            return IsNewItemRow(rowHandle) ? RowCount : rowHandle;
        }

        private void UpdateFooter()
        {
            footer.Visible = OptionsView.ShowFooter && shownColumns.Any(c => c.Summary.Any(IsShownSummary));
            footer.Invalidate();
        }

        private void FooterPaint(object sender, PaintEventArgs e)
        {
            if (syncing > 0)
            {
                return;
            }
            for (var i = 0; i < shownColumns.Count && i < grid.Columns.Count; i++)
            {
                var column = shownColumns[i];
                var items = column.Summary.Where(IsShownSummary).ToList();
                if (items.Count == 0)
                {
                    continue;
                }
                var text = string.Join(" ", items.Select(item => GetSummaryText(column, item)));
                var rect = grid.GetColumnDisplayRectangle(i, false);
                if (rect.Width <= 0)
                {
                    continue;
                }
                var bounds = new Rectangle(rect.X, 0, rect.Width, footer.Height);
                var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine;
                switch (GetDefaultAlignment(column))
                {
                    case HorzAlignment.Far:
                        flags |= TextFormatFlags.Right;
                        break;
                    case HorzAlignment.Center:
                        flags |= TextFormatFlags.HorizontalCenter;
                        break;
                }
                TextRenderer.DrawText(e.Graphics, text, grid.Font, bounds, footer.ForeColor, flags);
            }
        }

        private string GetSummaryText(GridColumn column, GridSummaryItem item)
        {
            var valueColumn = string.IsNullOrEmpty(item.FieldName) ? column : Columns.ColumnByFieldName(item.FieldName) ?? column;
            var values = Enumerable.Range(0, RowCount).Select(h => GetRowCellValue(h, valueColumn)).Where(v => v != null && !(v is DBNull)).ToList();
            // Every summary type but Count is computed as a sum, so Average, Min, Max and Custom
            // items show the total, unlike in DevExpress; values that do not convert to decimal
            // are skipped, so values 2, 3 and "x" give 5.
            var result = item.SummaryType == SummaryItemType.Count
                ? (object)values.Count
                : values.Select(ToDecimal).Where(d => d.HasValue).Sum(d => d.Value);
            var format = string.IsNullOrEmpty(item.DisplayFormat) ? "{0}" : item.DisplayFormat;
            return string.Format(CultureInfo.CurrentCulture, format, result);
        }

        private static bool IsShownSummary(GridSummaryItem item)
        {
            return item.SummaryType != SummaryItemType.None;
        }

        private static decimal? ToDecimal(object value)
        {
            try
            {
                return Convert.ToDecimal(value, CultureInfo.CurrentCulture);
            }
            catch (Exception)
            {
                return null;
            }
        }

        private HorzAlignment GetDefaultAlignment(GridColumn column)
        {
            if (column.AppearanceCell.TextOptions.HAlignment != HorzAlignment.Default)
            {
                return column.AppearanceCell.TextOptions.HAlignment;
            }
            var type = GetColumnType(column);
            type = type == null ? null : Nullable.GetUnderlyingType(type) ?? type;
            var numeric = type == typeof(decimal) || type == typeof(int) || type == typeof(long) || type == typeof(double) || type == typeof(float)
                || column.UnboundType == UnboundColumnType.Decimal || column.UnboundType == UnboundColumnType.Integer;
            return numeric ? HorzAlignment.Far : HorzAlignment.Near;
        }

        private static DataGridViewContentAlignment ToContentAlignment(HorzAlignment alignment)
        {
            switch (alignment)
            {
                case HorzAlignment.Center:
                    return DataGridViewContentAlignment.MiddleCenter;
                case HorzAlignment.Far:
                    return DataGridViewContentAlignment.MiddleRight;
                default:
                    return DataGridViewContentAlignment.MiddleLeft;
            }
        }

        private bool IsCheckColumn(GridColumn column)
        {
            if (column.ColumnEdit != null)
            {
                return column.ColumnEdit is RepositoryItemCheckEdit;
            }
            var type = GetColumnType(column);
            return type == typeof(bool) || type == typeof(bool?);
        }

        private RepositoryItem GetDefaultRepositoryItem(GridColumn column)
        {
            var type = GetColumnType(column);
            if (type == typeof(DateTime) || type == typeof(DateTime?))
            {
                return defaultDateItem ?? (defaultDateItem = new RepositoryItemDateEdit());
            }
            return defaultTextItem ?? (defaultTextItem = new RepositoryItemTextEdit());
        }

        private void MoveFocusedColumn(int step)
        {
            if (shownColumns.Count == 0)
            {
                return;
            }
            var index = shownColumns.IndexOf(FocusedColumn) + step;
            var handle = FocusedRowHandle;
            if (index >= shownColumns.Count)
            {
                index = 0;
                handle++;
            }
            else if (index < 0)
            {
                index = shownColumns.Count - 1;
                handle--;
            }
            if (!IsValidRowHandle(handle))
            {
                return;
            }
            SetFocus(handle, shownColumns[index]);
        }

        private void PostValue(object row, GridColumn column, object original, object value)
        {
            var handle = GetRowHandleOf(row);
            if (handle != GridControl.InvalidRowHandle && !Equals(original, value))
            {
                SetRowCellValue(handle, column, value);
            }
        }

        private int GetRowHandleOf(object row)
        {
            if (row != null && row == GetRow(GridControl.NewItemRowHandle))
            {
                return GridControl.NewItemRowHandle;
            }
            for (var handle = 0; handle < RowCount; handle++)
            {
                if (ReferenceEquals(GetRow(handle), row))
                {
                    return handle;
                }
            }
            return GridControl.InvalidRowHandle;
        }

        private void DetachEditor()
        {
            if (editorHost == null)
            {
                return;
            }
            var host = editorHost;
            editorHost = null;
            host.Editor.EditValueChanged -= EditorValueChanged;
            host.Editor.KeyDown -= EditorKeyDown;
            host.Leave -= EditorHostLeave;
            var hadFocus = host.ContainsFocus;
            if (host.Parent != null)
            {
                host.Parent.Controls.Remove(host);
            }
            if (grid != null)
            {
                if (hadFocus)
                {
                    grid.Focus();
                }
            }
            if (host.IsHandleCreated)
            {
                host.BeginInvoke(new MethodInvoker(host.Dispose));
            }
            else
            {
                host.Dispose();
            }
        }

        private void PositionEditor()
        {
            if (editorHost == null || grid == null)
            {
                return;
            }
            var columnIndex = shownColumns.IndexOf(editingColumn);
            var rowIndex = ToRowIndex(GetRowHandleOf(editingRow));
            if (columnIndex < 0 || rowIndex < 0 || rowIndex >= grid.Rows.Count)
            {
                HideEditor();
                return;
            }
            var rect = grid.GetCellDisplayRectangle(columnIndex, rowIndex, false);
            editorHost.Visible = rect.Width > 0 && rect.Height > 0;
            if (editorHost.Visible)
            {
                rect.Offset(grid.Location);
                editorHost.Bounds = rect;
            }
        }

        private void Sync(Action action)
        {
            syncing++;
            try
            {
                action();
            }
            finally
            {
                syncing--;
            }
        }

        private void EditorValueChanged(object sender, EventArgs e)
        {
            var handle = GetRowHandleOf(editingRow);
            RaiseCellValueChanging(handle, editingColumn, ((BaseEdit)sender).EditValue);
        }

        private void EditorKeyDown(object sender, KeyEventArgs e)
        {
            RaiseKeyDown(e);
        }

        private void EditorHostLeave(object sender, EventArgs e)
        {
            var host = editorHost;
            if (host == null || (Form.ActiveForm != null && Form.ActiveForm != grid.FindForm()))
            {
                return;
            }
            PostEditor();
            grid.BeginInvoke(new MethodInvoker(() =>
            {
                if (editorHost == host && !host.ContainsFocus)
                {
                    HideEditor();
                }
            }));
        }

        private void HookGrid()
        {
            grid.CellMouseDown += GridCellMouseDown;
            grid.CellMouseClick += GridCellMouseClick;
            grid.ColumnHeaderMouseClick += GridColumnHeaderMouseClick;
            grid.CurrentCellChanged += GridFocusOrSelectionChanged;
            grid.SelectionChanged += GridFocusOrSelectionChanged;
            grid.CellFormatting += GridCellFormatting;
            grid.CellPainting += GridCellPainting;
            grid.KeyDown += GridKeyDown;
            grid.KeyUp += GridKeyUp;
            grid.KeyPress += GridKeyPress;
            grid.Scroll += GridLayoutMoved;
            grid.ColumnWidthChanged += GridLayoutMoved;
            grid.SizeChanged += GridLayoutMoved;
            footer.Paint += FooterPaint;
            findBox.TextChanged += FindBoxTextChanged;
        }

        private void UnhookGrid()
        {
            grid.CellMouseDown -= GridCellMouseDown;
            grid.CellMouseClick -= GridCellMouseClick;
            grid.ColumnHeaderMouseClick -= GridColumnHeaderMouseClick;
            grid.CurrentCellChanged -= GridFocusOrSelectionChanged;
            grid.SelectionChanged -= GridFocusOrSelectionChanged;
            grid.CellFormatting -= GridCellFormatting;
            grid.CellPainting -= GridCellPainting;
            grid.KeyDown -= GridKeyDown;
            grid.KeyUp -= GridKeyUp;
            grid.KeyPress -= GridKeyPress;
            grid.Scroll -= GridLayoutMoved;
            grid.ColumnWidthChanged -= GridLayoutMoved;
            grid.SizeChanged -= GridLayoutMoved;
            footer.Paint -= FooterPaint;
            findBox.TextChanged -= FindBoxTextChanged;
            columnsDirty = true;
        }

        private void GridLayoutMoved(object sender, EventArgs e)
        {
            PositionEditor();
            footer.Invalidate();
        }

        private void GridFocusOrSelectionChanged(object sender, EventArgs e)
        {
            if (syncing > 0)
            {
                return;
            }
            var cell = grid.CurrentCell;
            if (cell == null)
            {
                return;
            }
            var handle = ToHandle(cell.RowIndex);
            var column = cell.ColumnIndex >= 0 && cell.ColumnIndex < shownColumns.Count ? shownColumns[cell.ColumnIndex] : FocusedColumn;
            var selected = grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).ToList();
            if (selected.Count == 0)
            {
                selected.Add(handle);
            }
            if (editorHost != null && (GetRow(handle) != editingRow || column != editingColumn))
            {
                CloseEditor();
            }
            if (handle != FocusedRowHandle && GetRow(GridControl.NewItemRowHandle) != null)
            {
                SetFocus(handle, column);
                return;
            }
            TakeUserFocus(handle, column, selected);
        }

        private void GridCellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            clickEditTimer.Stop();
            CloseEditor();
            var current = grid.CurrentCell;
            clickOnFocusedCell = e.Clicks == 1 && e.Button == MouseButtons.Left && Control.ModifierKeys == Keys.None && current != null
                && current.RowIndex == e.RowIndex && current.ColumnIndex == e.ColumnIndex;
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            var columnIndex = e.ColumnIndex >= 0 ? e.ColumnIndex : 0;
            if (!grid.Rows[e.RowIndex].Selected && columnIndex < grid.Columns.Count)
            {
                grid.CurrentCell = grid[columnIndex, e.RowIndex];
            }
            var cellRect = grid.GetCellDisplayRectangle(columnIndex, e.RowIndex, false);
            ShowMenu(GridMenuType.Row, new GridViewMenu(this), new Point(cellRect.X + e.X, cellRect.Y + e.Y));
        }

        /// <summary>Lets PopupMenuShowing fill the menu (a point of the DataGridView), then opens it.</summary>
        private void ShowMenu(GridMenuType menuType, GridViewMenu menu, Point point)
        {
            var hitInfo = CalcHitInfo(new Point(point.X + grid.Left, point.Y + grid.Top));
            var args = new PopupMenuShowingEventArgs(menuType, menu, point, hitInfo);
            PopupMenuShowing?.Invoke(this, args);
            if (args.Allow && args.Menu != null)
            {
                args.Menu.ShowPopup(grid, point);
            }
        }

        private void GridCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex >= shownColumns.Count)
            {
                return;
            }
            var column = shownColumns[e.ColumnIndex];
            var handle = ToHandle(e.RowIndex);
            if (IsCheckColumn(column) && CanEditColumn(column) && RaiseShowingEditor())
            {
                var value = GetRowCellValue(handle, column);
                column.ColumnEdit?.RaiseClick(this);
                SetRowCellValue(handle, column, !(value is bool && (bool)value));
                return;
            }
            if (clickOnFocusedCell && CanEditColumn(column))
            {
                // The editor opens once no second click follows: a double click stays the grid's DoubleClick.
                clickEditTimer.Start();
                return;
            }
            RaiseCellClick(e);
        }

        /// <summary>Raises Click for a click on a cell or header, in the GridControl's coordinates.</summary>
        private void RaiseCellClick(DataGridViewCellMouseEventArgs e)
        {
            var cell = grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            RaiseClick(new MouseEventArgs(e.Button, e.Clicks, grid.Left + cell.X + e.X, grid.Top + cell.Y + e.Y, e.Delta));
        }

        private void GridColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.ColumnIndex >= shownColumns.Count)
            {
                return;
            }
            if (e.Button == MouseButtons.Right)
            {
                // The column menu starts empty, or is null when OptionsMenu.EnableColumnMenu is off.
                var header = grid.GetCellDisplayRectangle(e.ColumnIndex, -1, false);
                ShowMenu(GridMenuType.Column, OptionsMenu.EnableColumnMenu ? new GridViewMenu(this) : null, new Point(header.X + e.X, header.Y + e.Y));
                return;
            }
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            CloseEditor();
            var column = shownColumns[e.ColumnIndex];
            RaiseCellClick(e);
            if (!OptionsCustomization.AllowSort || column.OptionsColumn.AllowSort == DefaultBoolean.False)
            {
                return;
            }
            var order = column.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            BeginDataUpdate();
            try
            {
                // Ctrl+click adds this column to the present sorting, and without Ctrl only this
                // column stays sorted; DevExpress uses Shift+click to add a column and Ctrl+click
                // to clear a column's sort.
                if (Control.ModifierKeys != Keys.Control)
                {
                    foreach (var other in Columns.Where(c => c != column))
                    {
                        other.SortOrder = ColumnSortOrder.None;
                    }
                }
                column.SortOrder = order;
            }
            finally
            {
                EndDataUpdate();
            }
        }

        private void GridCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (syncing > 0 || e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex >= shownColumns.Count || !IsValidRowHandle(e.RowIndex))
            {
                return;
            }
            var column = shownColumns[e.ColumnIndex];
            if (e.RowIndex == FocusedRowHandle && column == FocusedColumn && OptionsSelection.EnableAppearanceFocusedCell)
            {
                if (Appearance.FocusedCell.Options.UseBackColor)
                {
                    e.CellStyle.BackColor = Appearance.FocusedCell.BackColor;
                    e.CellStyle.SelectionBackColor = Appearance.FocusedCell.BackColor;
                }
                if (Appearance.FocusedCell.Options.UseForeColor)
                {
                    e.CellStyle.ForeColor = Appearance.FocusedCell.ForeColor;
                    e.CellStyle.SelectionForeColor = Appearance.FocusedCell.ForeColor;
                }
            }
            if (RowCellStyle != null)
            {
                var appearance = CreateAppearance(e.CellStyle);
                RowCellStyle(this, new RowCellStyleEventArgs(e.RowIndex, column, GetRowCellValue(e.RowIndex, column), appearance));
                ApplyAppearance(appearance, e.CellStyle);
            }
            if (CustomDrawCell != null)
            {
                var appearance = CreateAppearance(e.CellStyle);
                var args = new RowCellCustomDrawEventArgs(e.RowIndex, column, GetRowCellValue(e.RowIndex, column), e.Value as string, appearance);
                CustomDrawCell(this, args);
                ApplyAppearance(appearance, e.CellStyle);
                if (!IsCheckColumn(column))
                {
                    e.Value = args.DisplayText;
                    e.FormattingApplied = true;
                }
            }
            if (RowCellDefaultAlignment != null)
            {
                var args = new RowCellAlignmentEventArgs(e.RowIndex, GetDefaultAlignment(column));
                RowCellDefaultAlignment(this, args);
                e.CellStyle.Alignment = ToContentAlignment(args.HorzAlignment);
            }
        }

        /// <summary>An appearance that starts from a cell's current style, for the handlers of RowCellStyle and CustomDrawCell.</summary>
        private AppearanceObject CreateAppearance(DataGridViewCellStyle style)
        {
            var appearance = new AppearanceObject();
            appearance.SetDefaults(style.BackColor, style.ForeColor, style.Font ?? grid.Font);
            return appearance;
        }

        private static void ApplyAppearance(AppearanceObject appearance, DataGridViewCellStyle style)
        {
            if (appearance.Options.UseBackColor)
            {
                style.BackColor = appearance.BackColor;
            }
            if (appearance.Options.UseForeColor)
            {
                style.ForeColor = appearance.ForeColor;
                style.SelectionForeColor = appearance.ForeColor;
            }
            if (appearance.Options.UseFont && appearance.Font != null)
            {
                style.Font = appearance.Font;
            }
        }

        /// <summary>Draws the line of a struck-out font itself (Mono's text drawing leaves it out).</summary>
        private void GridCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            var font = e.CellStyle.Font;
            var text = e.FormattedValue as string;
            if (e.RowIndex < 0 || font == null || !font.Strikeout || string.IsNullOrEmpty(text))
            {
                return;
            }
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
            var size = TextRenderer.MeasureText(e.Graphics, text, font);
            var width = Math.Min(size.Width, e.CellBounds.Width - 4);
            int left;
            switch (e.CellStyle.Alignment)
            {
                case DataGridViewContentAlignment.MiddleRight:
                    left = e.CellBounds.Right - 2 - width;
                    break;
                case DataGridViewContentAlignment.MiddleCenter:
                    left = e.CellBounds.Left + (e.CellBounds.Width - width) / 2;
                    break;
                default:
                    left = e.CellBounds.Left + 2;
                    break;
            }
            var y = e.CellBounds.Top + e.CellBounds.Height / 2;
            var selected = (e.State & DataGridViewElementStates.Selected) != 0;
            using (var pen = new Pen(selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor))
            {
                e.Graphics.DrawLine(pen, left, y, left + width, y);
            }
            e.Handled = true;
        }

        private void GridKeyDown(object sender, KeyEventArgs e)
        {
            RaiseKeyDown(e);
        }

        private void GridKeyUp(object sender, KeyEventArgs e)
        {
            RaiseKeyUp(e);
        }

        private void FindBoxTextChanged(object sender, EventArgs e)
        {
            ApplyFindFilter(findBox.Text);
        }

        private void GridKeyPress(object sender, KeyPressEventArgs e)
        {
            if (editorHost != null || char.IsControl(e.KeyChar) || !CanEditColumn(FocusedColumn ?? shownColumns.FirstOrDefault()))
            {
                return;
            }
            ShowEditor();
            if (editorHost != null)
            {
                editorHost.Editor.StartTyping(e.KeyChar);
                e.Handled = true;
            }
        }
    }
}
