using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Brarovo.Data;

namespace Brarovo.UI.Common.Controls.BrarovoGrid
{
    public static class BrarovoGridExtentions
    {
        /// <summary>
        /// The colours of the focused cell: it stands out of the selected row.
        /// </summary>
        private static readonly Color FocusedCellBackColor = Color.FromArgb(255, 255, 192);

        public static T GetRow<T>(this ColumnView view, int rowHandle) where T : class
        {
            return view.GetRow(rowHandle) as T;
        }

        public static T GetFocusedRow<T>(this ColumnView view) where T : class
        {
            return view.GetFocusedRow() as T;
        }

        /// <summary>
        /// The selected rows that are of type T, in their shown order.
        /// </summary>
        public static List<T> GetSelectedRecords<T>(this ColumnView view) where T : class
        {
            return view.GetSelectedRows().Select(view.GetRow).OfType<T>().ToList();
        }

        /// <summary>
        /// Whether the focused row is a row of the data.
        /// </summary>
        public static bool IsValidFocusedDataRow(this ColumnView view)
        {
            return view.IsValidRowHandle(view.FocusedRowHandle) && view.GetFocusedRow() != null;
        }

        /// <summary>
        /// Adds a column that shows the rows' field (a dotted path reads a property of a property) and is not edited.
        /// </summary>
        public static GridColumn AddReadOnlyColumn(this GridView view, string fieldName, string caption, bool visible = true)
        {
            var column = new GridColumn { FieldName = fieldName, Caption = caption, Name = "column" + fieldName.Replace(".", string.Empty) };
            column.OptionsColumn.AllowEdit = false;
            view.Columns.Add(column);
            column.Visible = visible;
            return column;
        }

        public static void ApplyFocusedCellCustomColor(this GridView view)
        {
            view.Appearance.FocusedCell.BackColor = FocusedCellBackColor;
            view.Appearance.FocusedCell.ForeColor = Color.Black;
        }

        /// <summary>
        /// Strikes the cell's text out when the entity it shows is deleted.
        /// </summary>
        public static void StrikeOutDeletable(this RowCellStyleEventArgs e, PersistedEntity entity)
        {
            if (entity != null && entity.Deleted)
            {
                var font = e.Appearance.Font ?? SystemFonts.DefaultFont;
                e.Appearance.Font = new Font(font, font.Style | FontStyle.Strikeout);
            }
        }

        /// <summary>
        /// Whether the cell shows a deleted entity.
        /// </summary>
        public static bool NeedStrikeOut(this RowCellCustomDrawEventArgs e, PersistedEntity entity)
        {
            return entity != null && entity.Deleted;
        }

        /// <summary>
        /// Whether the cell is of the column and shows a deleted entity.
        /// </summary>
        public static bool NeedStrikeOut(this RowCellCustomDrawEventArgs e, PersistedEntity entity, GridColumn column)
        {
            return e.Column == column && e.NeedStrikeOut(entity);
        }

        /// <summary>
        /// Shows a supplier that the user may not see greyed and in italics.
        /// </summary>
        public static void SetInvisibleSupplier(AppearanceObject appearance)
        {
            appearance.ForeColor = Color.Gray;
            var font = appearance.Font ?? SystemFonts.DefaultFont;
            appearance.Font = new Font(font, font.Style | FontStyle.Italic);
        }

        public static void StrikeOutIf(this RowCellCustomDrawEventArgs e, bool strikeOut)
        {
            if (strikeOut)
            {
                var font = e.Appearance.Font ?? SystemFonts.DefaultFont;
                e.Appearance.Font = new Font(font, font.Style | FontStyle.Strikeout);
            }
        }
    }
}
