// Part of the stand-in for the DevExpress WinForms suite.
using System.Collections;
using System.ComponentModel;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using ReportRenderer;

namespace DevExpress.XtraPrinting
{
    /// <summary>
    /// A link that prints a component. A GridControl prints as a table: its main view's visible columns over the rows
    /// of the grid's DataSource (read from the list, so a locked view prints them too), in their display texts.
    /// </summary>
    public partial class PrintableComponentLink : Link
    {
        public PrintableComponentLink(PrintingSystem printingSystem)
            : base(printingSystem)
        {
        }

        public IComponent Component { get; set; }

        /// <summary>Called before the link's content is made.</summary>
        protected virtual void BeforeCreate()
        {
        }

        internal override void AddToReport(ReportDocument report)
        {
            BeforeCreate();
            var view = (ColumnView)((GridControl)Component).MainView;
            var columns = view.VisibleColumns;
            var table = report.AddTable(columns
                .Select(c => new ReportColumn(c.Caption, c.Width, c.AppearanceCell.TextOptions.HAlignment == HorzAlignment.Far))
                .ToArray());
            foreach (var row in (IList)view.DataSource)
            {
                table.AddRow(columns.Select(c => (object)view.GetRowDisplayText(row, c)).ToArray());
            }
        }
    }
}
