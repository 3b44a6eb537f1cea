// Part of the stand-in for the DevExpress WinForms suite.
using System.Collections.ObjectModel;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>The bands of a view (Bands) or the child bands of a band (Children).</summary>
    public partial class GridBandCollection : Collection<GridBand>
    {
        private readonly GridBand ownerBand;
        private readonly BandedGridView ownerView;

        internal GridBandCollection(GridBand ownerBand, BandedGridView ownerView)
        {
            this.ownerBand = ownerBand;
            this.ownerView = ownerView;
        }

        public GridBand AddBand(string caption)
        {
            var band = new GridBand { Caption = caption };
            Add(band);
            return band;
        }

        public void AddRange(GridBand[] bands)
        {
            foreach (var band in bands)
            {
                Add(band);
            }
        }

        protected override void InsertItem(int index, GridBand item)
        {
            base.InsertItem(index, item);
            item.ParentBand = ownerBand;
            item.OwnerView = ownerView;
            item.OnAttached();
            (ownerView ?? ownerBand?.View)?.LayoutChanged();
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            item.ParentBand = null;
            item.OwnerView = null;
            (ownerView ?? ownerBand?.View)?.LayoutChanged();
        }
    }
}
