// Stand-in for the report engine (Stimulsoft Reports) behind PrintTemplateProvider: lays a report out page by
// page and draws each page; the preview window and the printer both draw through it, so they show the same pages.
using System;
using System.Drawing;
using System.Linq;

namespace ReportRenderer
{
    public class ReportPainter
    {
        private const float BlockSpacing = 8f;
        private const float CellPadding = 3f;
        private const float FooterHeight = 24f;
        private const float TableFontSize = 9f;

        private readonly ReportDocument document;
        private int blockIndex;
        private int rowIndex;
        private int pageNumber;

        public ReportPainter(ReportDocument report)
        {
            document = report;
        }

        public void Reset()
        {
            blockIndex = 0;
            rowIndex = 0;
            pageNumber = 0;
        }

        /// <summary>
        /// Draws the next page inside the bounds (in the graphics' units, hundredths of an inch on a printer).
        /// Returns whether more pages follow.
        /// </summary>
        public bool DrawPage(Graphics graphics, RectangleF bounds)
        {
            pageNumber++;
            var y = bounds.Top;
            var bottom = bounds.Bottom - FooterHeight;
            var pageEmpty = true;
            while (blockIndex < document.Blocks.Count)
            {
                var block = document.Blocks[blockIndex];
                var left = bounds.Left + block.Indent;
                var width = Math.Max(bounds.Width - block.Indent, 50f);
                if (block is ReportPageBreak)
                {
                    blockIndex++;
                    if (pageEmpty)
                    {
                        continue;
                    }
                    break;
                }
                if (block is ReportText text)
                {
                    using (var font = CreateFont(text.FontSize, text.Bold))
                    {
                        var height = graphics.MeasureString(text.Text, font, (int)width).Height;
                        if (y + height > bottom && !pageEmpty)
                        {
                            break;
                        }
                        using (var format = new StringFormat { Alignment = text.Alignment })
                        {
                            graphics.DrawString(text.Text, font, Brushes.Black, new RectangleF(left, y, width, height), format);
                        }
                        y += height + BlockSpacing / 2;
                    }
                    blockIndex++;
                    pageEmpty = false;
                    continue;
                }
                if (!DrawTable(graphics, (ReportTable)block, left, width, ref y, bottom, ref pageEmpty))
                {
                    break;
                }
                blockIndex++;
                rowIndex = 0;
                y += BlockSpacing;
            }
            DrawFooter(graphics, bounds);
            return blockIndex < document.Blocks.Count;
        }

        private bool DrawTable(Graphics graphics, ReportTable table, float left, float width, ref float y, float bottom, ref bool pageEmpty)
        {
            var totalWeight = table.Columns.Sum(column => column.Width);
            var widths = table.Columns.Select(column => width * column.Width / totalWeight).ToArray();
            var captions = table.Columns.Select(column => column.Caption).ToArray();
            var headerHeight = MeasureRow(graphics, captions, widths, true);
            var firstRowHeight = rowIndex < table.Rows.Count
                ? MeasureRow(graphics, table.Rows[rowIndex].Cells, widths, false)
                : 0f;
            if (y + headerHeight + firstRowHeight > bottom && !pageEmpty)
            {
                return false;
            }
            DrawRow(graphics, table, captions, widths, left, y, headerHeight, true);
            y += headerHeight;
            pageEmpty = false;
            var rowsOnPage = 0;
            while (rowIndex < table.Rows.Count)
            {
                var row = table.Rows[rowIndex];
                var height = MeasureRow(graphics, row.Cells, widths, false);
                if (y + height > bottom && rowsOnPage > 0)
                {
                    return false;
                }
                DrawRow(graphics, table, row.Cells, widths, left, y, height, false);
                y += height;
                rowIndex++;
                rowsOnPage++;
            }
            return true;
        }

        private static float MeasureRow(Graphics graphics, string[] cells, float[] widths, bool header)
        {
            using (var font = CreateFont(TableFontSize, header))
            {
                var height = font.GetHeight(graphics);
                for (var i = 0; i < widths.Length && i < cells.Length; i++)
                {
                    var cellWidth = (int)Math.Max(widths[i] - 2 * CellPadding, 1f);
                    height = Math.Max(height, graphics.MeasureString(cells[i], font, cellWidth).Height);
                }
                return height + 2 * CellPadding;
            }
        }

        private static void DrawRow(Graphics graphics, ReportTable table, string[] cells, float[] widths, float left,
            float y, float height, bool header)
        {
            using (var font = CreateFont(TableFontSize, header))
            using (var format = new StringFormat { Trimming = StringTrimming.EllipsisWord })
            {
                var x = left;
                for (var i = 0; i < widths.Length; i++)
                {
                    var cell = new RectangleF(x, y, widths[i], height);
                    if (header)
                    {
                        graphics.FillRectangle(Brushes.Gainsboro, cell);
                    }
                    graphics.DrawRectangle(Pens.Black, cell.X, cell.Y, cell.Width, cell.Height);
                    format.Alignment = !header && table.Columns[i].AlignRight ? StringAlignment.Far : StringAlignment.Near;
                    var text = i < cells.Length ? cells[i] : string.Empty;
                    var textBounds = RectangleF.Inflate(cell, -CellPadding, -CellPadding);
                    graphics.DrawString(text, font, Brushes.Black, textBounds, format);
                    x += widths[i];
                }
            }
        }

        private void DrawFooter(Graphics graphics, RectangleF bounds)
        {
            using (var font = CreateFont(8f, false))
            using (var format = new StringFormat { Alignment = StringAlignment.Far })
            {
                var footer = new RectangleF(bounds.Left, bounds.Bottom - FooterHeight / 2, bounds.Width, FooterHeight / 2);
                graphics.DrawString("Page " + pageNumber, font, Brushes.Gray, footer, format);
            }
        }

        private static Font CreateFont(float size, bool bold)
        {
            return new Font(FontFamily.GenericSansSerif, size, bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Point);
        }
    }
}
