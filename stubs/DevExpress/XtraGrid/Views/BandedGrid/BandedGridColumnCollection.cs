// Part of the stand-in for the DevExpress WinForms suite.
using System.Collections.ObjectModel;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>The columns under one band; a column added here joins the band's view too.</summary>
    public partial class BandedGridColumnCollection : Collection<BandedGridColumn>
    {
        private readonly GridBand band;

        internal BandedGridColumnCollection(GridBand band)
        {
            this.band = band;
        }

        protected override void InsertItem(int index, BandedGridColumn item)
        {
            item.OwnerBand?.Columns.Remove(item);
            base.InsertItem(index, item);
            item.OwnerBand = band;
            band.OnColumnAdded(item);
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            item.OwnerBand = null;
            band.View?.LayoutChanged();
        }
    }
}
