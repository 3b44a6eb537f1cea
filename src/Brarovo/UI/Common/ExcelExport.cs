/*
 * Export asks for a file name, then Write builds one workbook, with one sheet for each entry of
 * Sheets or a single sheet for the grid's own data, saves it and reports I/O and access errors as
 * messages. WriteSheet places every part of a sheet into a SheetLayout as LayoutCells on numbered
 * rows, each cell set between pixel edges: title, header detail lines, extra header bricks, band
 * and column headers, data rows, totals, additional views and extra footer bricks.
 * SheetLayout.WriteTo then turns the distinct edges into sheet columns, merges the cells that span
 * several of them and applies fonts, fills, alignment and borders. Rows are only ever appended, so
 * the order of the AddRow calls is the order of rows on the sheet.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using Brarovo.Framework.Common;
using Brarovo.Framework.UI.Common;
using Brarovo.GuiCommon.Properties;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.Common.Helpers;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// Writes a grid to an .xlsx file (ClosedXML), asking for the file name: a title, the extra header's text bricks,
    /// the band and column headers, the rows of the visible columns, the column totals and the extra footer's text
    /// bricks. All of it lies on one set of sheet columns made from the left and right edges of every cell (in pixels),
    /// so that cells of other widths span several sheet columns, merged.
    /// </summary>
    public static class ExcelExport
    {
        /// <summary>
        /// Width in pixels given to a column whose Width is zero or less; it is also the unit for
        /// the header detail lines (four of them) and for the title's least width.
        /// </summary>
        private const float DefaultColumnWidth = 75;
        /// <summary>
        /// An edge less than this many pixels past the last kept edge folds into it, so nearly
        /// equal edges from different parts make no hairline sheet columns.
        /// </summary>
        private const float EdgeTolerance = 3;
        /// <summary>
        /// Pixels per character of sheet column width; a 75-pixel column gets a width of about
        /// 10.7.
        /// </summary>
        private const double PixelsPerCharacter = 7;
        /// <summary>
        /// Row heights in pixels times this give points; the 24-pixel title row is 18 points high.
        /// </summary>
        private const double PointsPerPixel = 0.75;
        private static readonly Color HeaderBackColor = Color.FromArgb(230, 230, 230);

        public static void Export(ExcelExportParams exportParams)
        {
            // The dialog and the messages belong to the given owner, else to the form that holds
            // the grid, else to the main form.
            var owner = exportParams.Owner ?? exportParams.DataSource?.FindForm() ?? MainFormInstance.MainForm;
            string fileName;
            using (var dialog = new SaveFileDialog())
            {
                dialog.Title = Resources.ExcelExportDialogTitle;
                dialog.Filter = Resources.ExcelExportFileFilter;
                dialog.DefaultExt = "xlsx";
                dialog.AddExtension = true;
                dialog.OverwritePrompt = true;
                // The default name comes from the current tab's caption; a given FileName replaces
                // it and also picks the starting folder.
                dialog.FileName = GetDefaultFileName();
                if (exportParams.FileName != null)
                {
                    dialog.InitialDirectory = Path.GetDirectoryName(exportParams.FileName);
                    // The time stamp has the form " yyyy-MM-dd HH-mm", with hyphens where the time
                    // would have colons, which file names can't hold; ".xlsx" is added after it.
                    dialog.FileName = Path.GetFileName(exportParams.FileName)
                        + (exportParams.AddDateTimeToFileName ? DateTime.Now.ToString(" yyyy-MM-dd HH-mm", CultureInfo.InvariantCulture) : string.Empty) + ".xlsx";
                }
                // Cancelling the dialog ends the export with nothing written and no message.
                if (dialog.ShowDialog(owner) != DialogResult.OK)
                {
                    return;
                }
                fileName = dialog.FileName;
            }
            try
            {
                // Only IOException and UnauthorizedAccessException are caught and shown; any other
                // exception from writing reaches the caller, and the saved message appears only
                // once Write has returned.
                Write(exportParams, fileName);
            }
            catch (IOException e)
            {
                GuiUtil.ShowErrorMessage(owner, e.Message);
                return;
            }
            catch (UnauthorizedAccessException e)
            {
                GuiUtil.ShowErrorMessage(owner, e.Message);
                return;
            }
            GuiUtil.ShowInfoMessage(owner, string.Format(Resources.ExcelExportSavedMessage, fileName));
        }

        private static void Write(ExcelExportParams exportParams, string fileName)
        {
            using (var workbook = new XLWorkbook())
            {
                if (exportParams.Sheets == null)
                {
                    // Without Sheets, one sheet is written from the grid's current data and titled
                    // by GetTitle.
                    WriteSheet(workbook, exportParams, GetTitle(exportParams, exportParams.DataSource?.MainView as GridView));
                }
                else
                {
                    // Here DataSource is read directly, so it must be set when Sheets is given;
                    // the grid's own data is kept and put back in finally, so the grid gets it
                    // back even when a sheet fails.
                    var dataSource = exportParams.DataSource.DataSource;
                    try
                    {
                        foreach (var sheet in exportParams.Sheets)
                        {
                            exportParams.DataSource.DataSource = sheet.DataSource;
                            WriteSheet(workbook, exportParams, sheet.Name);
                        }
                    }
                    finally
                    {
                        exportParams.DataSource.DataSource = dataSource;
                    }
                }
                // The file is saved only after every sheet has been laid out, so a failure in any
                // sheet means this call writes no file.
                workbook.SaveAs(fileName);
            }
        }

        private static void WriteSheet(XLWorkbook workbook, ExcelExportParams exportParams, string title)
        {
            // Each sheet gets its own layout; every AddRow(null) below that adds no cells is an
            // empty spacer row of default height.
            var layout = new SheetLayout();
            var view = exportParams.DataSource?.MainView as GridView;
            LayoutCell titleCell = null;
            if (!string.IsNullOrWhiteSpace(title))
            {
                // The title starts with left and right both 0; its right edge is set at the end,
                // once the widest content is known.
                titleCell = new LayoutCell(layout.AddRow(24), 0, 0) { Text = title, Font = new Font("Calibri", 12, FontStyle.Bold) };
                layout.Cells.Add(titleCell);
                layout.AddRow(null);
            }
            if (exportParams.HeaderDetails != null)
            {
                foreach (var line in exportParams.HeaderDetails)
                {
                    // Each header detail line spans four default widths, that is 300 pixels.
                    layout.Cells.Add(new LayoutCell(layout.AddRow(null), 0, DefaultColumnWidth * 4) { Text = line });
                }
                layout.AddRow(null);
            }
            if (exportParams.ExtraHeader != null)
            {
                AddBricks(layout, exportParams.ExtraHeader);
                layout.AddRow(null);
            }
            if (view != null)
            {
                AddGrid(layout, view);
            }
            foreach (var additionalView in exportParams.AdditionalViews ?? Enumerable.Empty<GridView>())
            {
                layout.AddRow(null);
                AddGrid(layout, additionalView);
            }
            if (exportParams.ExtraFooter != null)
            {
                layout.AddRow(null);
                AddBricks(layout, exportParams.ExtraFooter);
            }
            if (titleCell != null)
            {
                // The title reaches to the rightmost edge of all cells, but at least one default
                // width, so merging makes it one cell across the content.
                titleCell.Right = Math.Max(DefaultColumnWidth, layout.Cells.Max(cell => cell.Right));
            }
            layout.WriteTo(workbook.Worksheets.Add(GetSheetName(title)));
        }

        private static string GetTitle(ExcelExportParams exportParams, GridView view)
        {
            // An explicit Header comes first, then a BrarovoGridView's ExcelExportGridHeader, then
            // the current tab's caption; an empty string from either of the first two is still
            // returned and gives no title row.
            if (exportParams.Header != null)
            {
                return exportParams.Header;
            }
            var gridHeader = (view as BrarovoGridView)?.ExcelExportGridHeader;
            return gridHeader ?? TabManager.INSTANCE.GetTabCaption(TabManager.INSTANCE.GetCurrentTabId());
        }

        private static string GetDefaultFileName()
        {
            var caption = TabManager.INSTANCE.GetTabCaption(TabManager.INSTANCE.GetCurrentTabId());
            if (string.IsNullOrWhiteSpace(caption))
            {
                caption = Resources.ExcelExportDefaultFileName;
            }
            var invalid = Path.GetInvalidFileNameChars();
            // Each character that a file name can't hold becomes an underscore; a caption "A/B"
            // gives "A_B.xlsx".
            return new string(caption.Trim().Select(c => invalid.Contains(c) ? '_' : c).ToArray()) + ".xlsx";
        }

        private static string GetSheetName(string title)
        {
            // Characters that a sheet name can't hold are dropped, an empty result takes the
            // default name, and longer names are cut to 31 characters, Excel's limit for sheet
            // names.
            var name = new string((title ?? string.Empty).Trim().Where(c => "[]:*?/\\".IndexOf(c) < 0).ToArray());
            if (name.Length == 0)
            {
                name = Resources.ExcelExportDefaultFileName;
            }
            return name.Length > 31 ? name.Substring(0, 31) : name;
        }

        /// <summary>
        /// One sheet row for each distinct top of the link's text bricks.
        /// </summary>
        private static void AddBricks(SheetLayout layout, CompositeLink link)
        {
            // Bricks are grouped by their top rounded to whole pixels, so bricks a fraction of a
            // pixel apart share a row; rows run from top to bottom and each is as high as its
            // tallest brick.
            foreach (var line in link.GetTextBricks().GroupBy(brick => (float)Math.Round(brick.Rect.Y)).OrderBy(group => group.Key))
            {
                var row = layout.AddRow(line.Max(brick => brick.Rect.Height));
                foreach (var brick in line)
                {
                    // The brick keeps its horizontal place in pixels, so it lines up with grid
                    // columns that have the same edges.
                    var cell = new LayoutCell(row, brick.Rect.Left, brick.Rect.Right)
                    {
                        Font = brick.Font,
                        BackColor = brick.BackColor,
                        Sides = brick.Sides,
                        HorzAlignment = brick.HorzAlignment,
                        VertAlignment = brick.VertAlignment
                    };
                    if (brick.StringFormat != null)
                    {
                        // A string format overrides the brick's alignment: vertical becomes top,
                        // horizontal is left for TopLeft and centered for any other value;
                        // wrapping follows the format.
                        SetAlignment(cell, brick.StringFormat.Alignment);
                        cell.Wrap = brick.StringFormat.WordWrap;
                    }
                    decimal number;
                    // Text that parses as an invariant-culture number is written as a number
                    // unless the brick turns native format off; "1,234.5" becomes 1234.5, while "1
                    // 234,5" stays text.
                    if (brick.XlsExportNativeFormat != DefaultBoolean.False
                        && decimal.TryParse(brick.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
                    {
                        cell.Value = number;
                    }
                    else
                    {
                        cell.Text = brick.Text;
                    }
                    layout.Cells.Add(cell);
                }
            }
        }

        private static void AddGrid(SheetLayout layout, GridView view)
        {
            // Only visible columns are written, in their visible order; a view with none adds no
            // rows at all.
            var columns = view.VisibleColumns;
            if (columns.Count == 0)
            {
                return;
            }
            // Each column's left edge is the sum of the widths before it, a zero width counting as
            // 75; widths 100, 0 and 50 give lefts 0, 100, 175 and rights 100, 175, 225.
            var lefts = new Dictionary<GridColumn, float>();
            float x = 0;
            foreach (var column in columns)
            {
                lefts[column] = x;
                x += column.Width > 0 ? column.Width : DefaultColumnWidth;
            }
            Func<GridColumn, float> right = column => lefts[column] + (column.Width > 0 ? column.Width : DefaultColumnWidth);

            var bandedView = view as BandedGridView;
            if (bandedView != null)
            {
                // Band headers come first, above the column header row.
                AddBands(layout, bandedView, columns, lefts, right);
            }
            // The column header row is written only when the view prints headers; a column without
            // a caption shows its field name.
            if (view.OptionsPrint.PrintHeader)
            {
                var row = layout.AddRow(null);
                foreach (var column in columns)
                {
                    layout.Cells.Add(new LayoutCell(row, lefts[column], right(column))
                    {
                        Text = string.IsNullOrEmpty(column.Caption) ? column.FieldName : column.Caption,
                        Font = new Font(GetRowFont(view, null) ?? SystemFonts.DefaultFont, FontStyle.Bold),
                        BackColor = HeaderBackColor,
                        Sides = BorderSide.All,
                        HorzAlignment = column.AppearanceHeader.TextOptions.HAlignment,
                        Wrap = true
                    });
                }
            }
            // Data row handles run from 0 to DataRowCount - 1, so group rows, which have no such
            // handle, are not written.
            for (var handle = 0; handle < view.DataRowCount; handle++)
            {
                var row = layout.AddRow(null);
                foreach (var column in columns)
                {
                    var cell = new LayoutCell(row, lefts[column], right(column))
                    {
                        Font = GetRowFont(view, column),
                        Sides = BorderSide.All,
                        HorzAlignment = column.AppearanceCell.TextOptions.HAlignment
                    };
                    var value = view.GetRowCellValue(handle, column);
                    // Values of the listed numeric types are written as numbers with the column's
                    // format, taken from its repository editor when the column sets none; other
                    // values are written as the text the grid shows.
                    if (IsNumber(value))
                    {
                        cell.Value = value;
                        cell.NumberFormat = GetNumberFormat(column.DisplayFormat.IsEmpty && column.ColumnEdit != null
                            ? column.ColumnEdit.DisplayFormat.FormatString
                            : column.DisplayFormat.FormatString);
                    }
                    else
                    {
                        cell.Text = view.GetRowCellDisplayText(handle, column);
                    }
                    layout.Cells.Add(cell);
                }
            }
            // A totals row appears only when the view shows its footer and some visible column has
            // a summary; only the first summary of each column is written, as a right-aligned
            // number.
            if (view.OptionsView.ShowFooter && columns.Any(column => column.Summary.Count > 0))
            {
                var row = layout.AddRow(null);
                foreach (var column in columns.Where(column => column.Summary.Count > 0))
                {
                    var item = column.Summary[0];
                    layout.Cells.Add(new LayoutCell(row, lefts[column], right(column))
                    {
                        Value = GetSummary(view, column, item),
                        NumberFormat = GetNumberFormat(GetInnerFormat(item.DisplayFormat)),
                        Font = new Font(GetRowFont(view, null) ?? SystemFonts.DefaultFont, FontStyle.Bold),
                        Sides = BorderSide.All,
                        HorzAlignment = HorzAlignment.Far
                    });
                }
            }
        }

        /// <summary>
        /// The band headers: one row per band level; a band without child bands reaches down to the column headers.
        /// </summary>
        private static void AddBands(SheetLayout layout, BandedGridView view, IList<GridColumn> columns,
            Dictionary<GridColumn, float> lefts, Func<GridColumn, float> right)
        {
            // Only visible bands holding at least one visible column take part, in visible order;
            // depth is the number of band levels, and zero means no band rows.
            var bands = view.Bands.Where(band => band.Visible && GetBandColumns(band, columns).Any()).OrderBy(band => band.VisibleIndex).ToList();
            var depth = bands.Select(band => GetDepth(band, columns)).DefaultIfEmpty(0).Max();
            if (depth == 0)
            {
                return;
            }
            // All band rows are added up front, so addBand can place each level at firstRow plus
            // its level.
            var firstRow = layout.AddRow(null);
            for (var level = 1; level < depth; level++)
            {
                layout.AddRow(null);
            }
            var headerFont = view.AppearancePrint.BandPanel.Font ?? new Font(SystemFonts.DefaultFont, FontStyle.Bold);
            var headerBackColor = view.AppearancePrint.BandPanel.BackColor.IsEmpty ? HeaderBackColor : view.AppearancePrint.BandPanel.BackColor;
            var wrap = view.AppearancePrint.BandPanel.TextOptions.WordWrap == WordWrap.Wrap;
            // addBand is first set to null so that the lambda can call itself for child bands.
            Action<GridBand, int> addBand = null;
            addBand = (band, level) =>
            {
                var bandColumns = GetBandColumns(band, columns).ToList();
                var children = band.Children.Where(child => child.Visible && GetBandColumns(child, columns).Any()).OrderBy(child => child.VisibleIndex).ToList();
                // A band spans from the leftmost to the rightmost edge of its visible columns, its
                // visible children's included; a band with no shown children reaches down through
                // the remaining levels, so with depth 3 a childless top band has RowSpan 3.
                var cell = new LayoutCell(firstRow + level, bandColumns.Min(column => lefts[column]), bandColumns.Max(right))
                {
                    RowSpan = children.Count == 0 ? depth - level : 1,
                    Text = band.Caption,
                    Font = headerFont,
                    BackColor = headerBackColor,
                    Sides = BorderSide.All,
                    HorzAlignment = band.AppearanceHeader.TextOptions.HAlignment == HorzAlignment.Default
                        ? HorzAlignment.Center
                        : band.AppearanceHeader.TextOptions.HAlignment,
                    VertAlignment = band.AppearanceHeader.TextOptions.VAlignment,
                    Wrap = wrap || band.AppearanceHeader.TextOptions.WordWrap == WordWrap.Wrap
                };
                layout.Cells.Add(cell);
                foreach (var child in children)
                {
                    addBand(child, level + 1);
                }
            };
            foreach (var band in bands)
            {
                addBand(band, 0);
            }
        }

        private static IEnumerable<GridColumn> GetBandColumns(GridBand band, IList<GridColumn> columns)
        {
            // A band's columns are its own plus, recursively, those of its visible children, kept
            // only when they are among the visible columns passed in.
            return band.Columns.Cast<GridColumn>()
                .Concat(band.Children.Where(child => child.Visible).SelectMany(child => GetBandColumns(child, columns)))
                .Where(columns.Contains);
        }

        private static int GetDepth(GridBand band, IList<GridColumn> columns)
        {
            // A band with no shown children has depth 1 and each level of shown children adds one;
            // a band whose child has shown children of its own has depth 3.
            return 1 + band.Children.Where(child => child.Visible && GetBandColumns(child, columns).Any())
                .Select(child => GetDepth(child, columns)).DefaultIfEmpty(0).Max();
        }

        private static Font GetRowFont(GridView view, GridColumn column)
        {
            // A column's own cell font counts only when the column sets UseFont; otherwise the
            // view's print row font is used, which may be null.
            if (column != null && column.AppearanceCell.Options.UseFont && column.AppearanceCell.Font != null)
            {
                return column.AppearanceCell.Font;
            }
            return view.AppearancePrint.Row.Font;
        }

        private static decimal GetSummary(GridView view, GridColumn column, GridSummaryItem item)
        {
            var values = new List<decimal>();
            for (var handle = 0; handle < view.DataRowCount; handle++)
            {
                // Values come from the summary's own field when it names another field, else from
                // the column.
                var value = string.IsNullOrEmpty(item.FieldName) || item.FieldName == column.FieldName
                    ? view.GetRowCellValue(handle, column)
                    : view.GetRowCellValue(handle, item.FieldName);
                if (IsNumber(value))
                {
                    values.Add(Convert.ToDecimal(value, CultureInfo.InvariantCulture));
                }
            }
            // Count is the number of data rows, whatever their values; average, min and max over
            // no numeric values give 0 through DefaultIfEmpty, and every other summary type is a
            // sum.
            switch (item.SummaryType)
            {
                case SummaryItemType.Count:
                    return view.DataRowCount;
                case SummaryItemType.Average:
                    return values.DefaultIfEmpty().Average();
                case SummaryItemType.Min:
                    return values.DefaultIfEmpty().Min();
                case SummaryItemType.Max:
                    return values.DefaultIfEmpty().Max();
                default:
                    return values.Sum();
            }
        }

        private static bool IsNumber(object value)
        {
            // Only these six types count as numbers; any other value, a byte or a string of digits
            // among them, is written as text.
            return value is decimal || value is double || value is float || value is int || value is long || value is short;
        }

        /// <summary>
        /// "n3" out of "{0:n3}".
        /// </summary>
        private static string GetInnerFormat(string displayFormat)
        {
            if (string.IsNullOrEmpty(displayFormat))
            {
                return displayFormat;
            }
            // "Total: {0:n2}" gives "n2"; a format without "{0:" or without a closing brace after
            // it comes back whole.
            var start = displayFormat.IndexOf("{0:", StringComparison.Ordinal);
            var end = start < 0 ? -1 : displayFormat.IndexOf('}', start);
            return end > start ? displayFormat.Substring(start + 3, end - start - 3) : displayFormat;
        }

        /// <summary>
        /// The sheet's number format for a .NET one ("n3", "f2" or a custom pattern); null for none.
        /// </summary>
        private static string GetNumberFormat(string format)
        {
            if (string.IsNullOrEmpty(format))
            {
                return null;
            }
            // The first letter picks the kind and the rest must parse as a count of decimals; "n3"
            // gives "#,##0.000", "f0" gives "0" and a bare "n" gives "#,##0.00".
            var kind = char.ToLowerInvariant(format[0]);
            int digits;
            var hasDigits = int.TryParse(format.Substring(1), out digits);
            if (format.Length == 1 || hasDigits)
            {
                var decimals = digits > 0 ? "." + new string('0', digits) : string.Empty;
                switch (kind)
                {
                    case 'n':
                        return "#,##0" + (hasDigits ? decimals : ".00");
                    case 'f':
                        return "0" + (hasDigits ? decimals : ".00");
                }
            }
            // Other standard formats such as "c2" or "d" give null, while a custom pattern holding
            // # or 0 is passed through as it is.
            return format.IndexOfAny(new[] { '#', '0' }) >= 0 ? format : null;
        }

        private static void SetAlignment(LayoutCell cell, TextAlignment alignment)
        {
            cell.VertAlignment = VertAlignment.Top;
            cell.HorzAlignment = alignment == TextAlignment.TopLeft ? HorzAlignment.Near : HorzAlignment.Center;
        }

        /// <summary>
        /// The cells to write, on rows of given heights, placed by their left and right edges in pixels.
        /// </summary>
        private sealed class SheetLayout
        {
            private readonly List<float?> rowHeights = new List<float?>();

            public List<LayoutCell> Cells { get; } = new List<LayoutCell>();

            /// <summary>
            /// Adds a row (null height: the sheet's default) and gives its index.
            /// </summary>
            public int AddRow(float? height)
            {
                // Row indexes start at 0; WriteTo turns them into sheet rows from 1.
                rowHeights.Add(height);
                return rowHeights.Count - 1;
            }

            public void WriteTo(IXLWorksheet sheet)
            {
                if (Cells.Count == 0)
                {
                    return;
                }
                var edges = new List<float>();
                // All left and right edges are sorted and thinned out: an edge less than 3 pixels
                // past the last kept one is dropped, so edges 0, 100, 101, 175 keep 0, 100, 175.
                foreach (var edge in Cells.SelectMany(cell => new[] { cell.Left, cell.Right }).OrderBy(edge => edge))
                {
                    if (edges.Count == 0 || edge - edges[edges.Count - 1] >= EdgeTolerance)
                    {
                        edges.Add(edge);
                    }
                }
                for (var i = 0; i + 1 < edges.Count; i++)
                {
                    // Sheet column i + 1 lies between kept edges i and i + 1; edges 0, 100, 175
                    // give widths of about 14.3 and 10.7, and no width goes below 0.5.
                    sheet.Column(i + 1).Width = Math.Max(0.5, (edges[i + 1] - edges[i]) / PixelsPerCharacter);
                }
                for (var i = 0; i < rowHeights.Count; i++)
                {
                    // Rows added with a null height keep the sheet's default height.
                    if (rowHeights[i].HasValue)
                    {
                        sheet.Row(i + 1).Height = rowHeights[i].Value * PointsPerPixel;
                    }
                }
                foreach (var cell in Cells)
                {
                    // A cell's first column lies just right of the edge nearest its left side, its
                    // last column ends at the edge nearest its right side but is never before the
                    // first; with edges 0, 100, 175 a cell from 0 to 175 covers columns 1 and 2
                    // and is merged.
                    var firstColumn = GetEdgeIndex(edges, cell.Left) + 1;
                    var lastColumn = Math.Max(firstColumn, GetEdgeIndex(edges, cell.Right));
                    var range = sheet.Range(cell.Row + 1, firstColumn, cell.Row + cell.RowSpan, lastColumn);
                    if (firstColumn != lastColumn || cell.RowSpan > 1)
                    {
                        range.Merge();
                    }
                    // The value goes only into the top-left cell, while the style covers the whole
                    // range, so fill and borders fill the merged area.
                    WriteValue(sheet.Cell(cell.Row + 1, firstColumn), cell);
                    ApplyStyle(range.Style, cell);
                }
            }

            private static int GetEdgeIndex(List<float> edges, float x)
            {
                // Finds the edge nearest x; on a tie the earlier edge is kept, since only a
                // strictly nearer one replaces it.
                var best = 0;
                for (var i = 1; i < edges.Count; i++)
                {
                    if (Math.Abs(edges[i] - x) < Math.Abs(edges[best] - x))
                    {
                        best = i;
                    }
                }
                return best;
            }

            private static void WriteValue(IXLCell target, LayoutCell cell)
            {
                if (cell.Value != null)
                {
                    // Numbers are stored as doubles; a cell that has a Value never gets its Text
                    // written.
                    target.Value = Convert.ToDouble(cell.Value, CultureInfo.InvariantCulture);
                    if (cell.NumberFormat != null)
                    {
                        target.Style.NumberFormat.Format = cell.NumberFormat;
                    }
                }
                else if (!string.IsNullOrEmpty(cell.Text))
                {
                    target.Value = cell.Text;
                }
            }

            private static void ApplyStyle(IXLStyle style, LayoutCell cell)
            {
                if (cell.Font != null)
                {
                    style.Font.FontName = cell.Font.Name;
                    style.Font.FontSize = cell.Font.SizeInPoints;
                    style.Font.Bold = cell.Font.Bold;
                    style.Font.Italic = cell.Font.Italic;
                    style.Font.Strikethrough = cell.Font.Strikeout;
                }
                // An empty or fully transparent color leaves the fill as it is.
                if (!cell.BackColor.IsEmpty && cell.BackColor.A > 0)
                {
                    style.Fill.BackgroundColor = XLColor.FromColor(cell.BackColor);
                }
                // Default horizontal alignment leaves the sheet's alignment unchanged, while any
                // vertical value other than top or bottom is centered.
                switch (cell.HorzAlignment)
                {
                    case HorzAlignment.Near:
                        style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        break;
                    case HorzAlignment.Center:
                        style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        break;
                    case HorzAlignment.Far:
                        style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        break;
                }
                switch (cell.VertAlignment)
                {
                    case VertAlignment.Top:
                        style.Alignment.Vertical = XLAlignmentVerticalValues.Top;
                        break;
                    case VertAlignment.Bottom:
                        style.Alignment.Vertical = XLAlignmentVerticalValues.Bottom;
                        break;
                    default:
                        style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        break;
                }
                style.Alignment.WrapText = cell.Wrap;
                // Each side set in Sides gets a thin border, so BorderSide.All draws a full box.
                if ((cell.Sides & BorderSide.Left) != 0)
                {
                    style.Border.LeftBorder = XLBorderStyleValues.Thin;
                }
                if ((cell.Sides & BorderSide.Top) != 0)
                {
                    style.Border.TopBorder = XLBorderStyleValues.Thin;
                }
                if ((cell.Sides & BorderSide.Right) != 0)
                {
                    style.Border.RightBorder = XLBorderStyleValues.Thin;
                }
                if ((cell.Sides & BorderSide.Bottom) != 0)
                {
                    style.Border.BottomBorder = XLBorderStyleValues.Thin;
                }
            }
        }

        /// <summary>
        /// Content placed on a layout row between two pixel edges; RowSpan counts rows downward
        /// from Row, and Right can be set later so the title can be widened once all cells are
        /// known.
        /// </summary>
        private sealed class LayoutCell
        {
            public LayoutCell(int row, float left, float right)
            {
                Row = row;
                Left = left;
                Right = right;
            }

            public int Row { get; }

            public int RowSpan { get; set; } = 1;

            public float Left { get; }

            public float Right { get; set; }

            public string Text { get; set; }

            /// <summary>
            /// A number written as a number (Text is not used then).
            /// </summary>
            public object Value { get; set; }

            public string NumberFormat { get; set; }

            public Font Font { get; set; }

            public Color BackColor { get; set; }

            public BorderSide Sides { get; set; }

            public HorzAlignment HorzAlignment { get; set; }

            public VertAlignment VertAlignment { get; set; }

            public bool Wrap { get; set; }
        }
    }
}
