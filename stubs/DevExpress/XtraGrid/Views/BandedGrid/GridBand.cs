// Part of the stand-in for the DevExpress WinForms suite.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>A header over a group of columns (and of child bands); hidden when VisibleIndex is below 0 or Visible is false.</summary>
    public partial class GridBand
    {
        private string caption = string.Empty;
        private int visibleIndex;
        private bool visible = true;

        public GridBand()
        {
            Children = new GridBandCollection(this, null);
            Columns = new BandedGridColumnCollection(this);
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? string.Empty; View?.LayoutChanged(); }
        }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value; View?.LayoutChanged(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; View?.LayoutChanged(); }
        }

        public int RowCount { get; set; } = 1;

        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();

        public OptionsBand OptionsBand { get; } = new OptionsBand();

        public GridBandCollection Children { get; }

        public BandedGridColumnCollection Columns { get; }

        public GridBand ParentBand { get; internal set; }

        public BandedGridView View
        {
            get { return ParentBand != null ? ParentBand.View : OwnerView; }
        }

        internal BandedGridView OwnerView { get; set; }

        public override string ToString()
        {
            return caption;
        }

        internal void OnColumnAdded(BandedGridColumn column)
        {
            var view = View;
            if (view == null)
            {
                return;
            }
            if (!view.Columns.Contains(column))
            {
                view.Columns.Add(column);
            }
            view.LayoutChanged();
        }

        /// <summary>Brings this band's columns and those of its children into the view it now belongs to.</summary>
        internal void OnAttached()
        {
            foreach (var column in Columns)
            {
                OnColumnAdded(column);
            }
            foreach (var child in Children)
            {
                child.OnAttached();
            }
        }
    }
}
