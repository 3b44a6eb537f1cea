// Part of the stand-in for the DevExpress WinForms suite.
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>
    /// A column of a view: shows the row objects' FieldName property (or, when UnboundType is set, what
    /// CustomUnboundColumnData gives), under Caption, when Visible, in VisibleIndex order.
    /// </summary>
    public partial class GridColumn : Component
    {
        private string caption = string.Empty;
        private string fieldName = string.Empty;
        private int visibleIndex = -1;
        private int width = 75;
        private ColumnSortOrder sortOrder;
        private int sortIndex = -1;
        private RepositoryItem columnEdit;
        private UnboundColumnType unboundType;

        public string Name { get; set; } = string.Empty;

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? string.Empty; OnChanged(); }
        }

        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value ?? string.Empty; OnChanged(); }
        }

        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set
            {
                if (value == Visible)
                {
                    return;
                }
                VisibleIndex = value ? (View != null ? View.GetNextVisibleIndex() : 1000) : -1;
            }
        }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            // This stub stores the index as given, and any negative becomes -1. DevExpress moves
            // the column among the visible ones and renumbers the others so the indexes stay 0, 1,
            // 2 and so on. Here, gaps and duplicate indexes can remain.
            set { visibleIndex = value < 0 ? -1 : value; OnChanged(); }
        }

        public int Width
        {
            get { return width; }
            set { width = value; OnChanged(); }
        }

        public RepositoryItem ColumnEdit
        {
            get { return columnEdit; }
            set { columnEdit = value; OnChanged(); }
        }

        public UnboundColumnType UnboundType
        {
            get { return unboundType; }
            set { unboundType = value; OnChanged(); }
        }

        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        public ColumnFilterMode FilterMode { get; set; }

        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();

        /// <summary>A column fixed on the left stays in view when the rows scroll sideways.</summary>
        public FixedStyle Fixed { get; set; }

        public ColumnGroupInterval GroupInterval { get; set; }

        public int MinWidth { get; set; } = 20;

        public object Tag { get; set; }

        public ColumnSortMode SortMode { get; set; }

        public ColumnSortOrder SortOrder
        {
            get { return sortOrder; }
            set
            {
                if (sortOrder == value)
                {
                    return;
                }
                sortOrder = value;
                if (value == ColumnSortOrder.None)
                {
                    sortIndex = -1;
                }
                else if (sortIndex < 0)
                {
                    sortIndex = View != null ? View.SortedColumns.Count : 0;
                }
                View?.OnSortChanged();
            }
        }

        public int SortIndex
        {
            get { return sortIndex; }
            set
            {
                sortIndex = value;
                if (value < 0)
                {
                    sortOrder = ColumnSortOrder.None;
                }
                else if (sortOrder == ColumnSortOrder.None)
                {
                    sortOrder = ColumnSortOrder.Ascending;
                }
                View?.OnSortChanged();
            }
        }

        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();

        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();

        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();

        public ShowButtonModeEnum ShowButtonMode { get; set; }

        public GridSummaryItemCollection Summary { get; } = new GridSummaryItemCollection();

        /// <summary>The column's total: the first item of Summary (added, with SummaryType None, when there is none).</summary>
        public GridColumnSummaryItem SummaryItem
        {
            get
            {
                if (Summary.Count == 0)
                {
                    Summary.Add(new GridColumnSummaryItem { SummaryType = SummaryItemType.None });
                }
                return (GridColumnSummaryItem)Summary[0];
            }
        }

        /// <summary>The view the column belongs to.</summary>
        public ColumnView View { get; internal set; }

        public override string ToString()
        {
            return string.IsNullOrEmpty(caption) ? fieldName : caption;
        }

        private void OnChanged()
        {
            View?.LayoutChanged();
        }
    }
}
