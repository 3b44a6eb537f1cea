// Part of the stand-in for the DevExpress WinForms suite.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>
    /// A grid view whose columns sit under bands. It shows the visible columns of the visible bands, band by band;
    /// a column's header carries the captions of the bands above it.
    /// </summary>
    public partial class BandedGridView : GridView
    {
        public BandedGridView()
        {
            Bands = new GridBandCollection(null, this);
        }

        public GridBandCollection Bands { get; }

        public override IList<GridColumn> VisibleColumns
        {
            get
            {
                var result = new List<GridColumn>();
                foreach (var band in OrderVisible(Bands))
                {
                    AddBandColumns(band, result);
                }
                return result;
            }
        }

        public new BandedGridHitInfo CalcHitInfo(Point point)
        {
            return (BandedGridHitInfo)base.CalcHitInfo(point);
        }

        internal override GridHitInfo CreateHitInfo()
        {
            return new BandedGridHitInfo();
        }

        /// <summary>
        /// DevExpress draws bands as header rows above the columns, but this stub shows none and
        /// joins the band captions into each column header instead: bands "Total" over "Sales" over
        /// a column captioned "Sales" give "Total / Sales".
        /// </summary>
        internal override string GetHeaderText(GridColumn column)
        {
            var captions = new List<string>();
            for (var band = (column as BandedGridColumn)?.OwnerBand; band != null; band = band.ParentBand)
            {
                if (!string.IsNullOrEmpty(band.Caption.Trim()))
                {
                    captions.Insert(0, band.Caption.Trim());
                }
            }
            var own = base.GetHeaderText(column);
            if (!string.IsNullOrEmpty(own) && (captions.Count == 0 || captions[captions.Count - 1] != own))
            {
                captions.Add(own);
            }
            return string.Join(" / ", captions);
        }

        private static IEnumerable<GridBand> OrderVisible(IEnumerable<GridBand> bands)
        {
            return bands.Select((band, index) => new { Band = band, Index = index })
                .Where(x => x.Band.Visible && x.Band.VisibleIndex >= 0)
                .OrderBy(x => x.Band.VisibleIndex)
                .ThenBy(x => x.Index)
                .Select(x => x.Band);
        }

        private static void AddBandColumns(GridBand band, List<GridColumn> result)
        {
            result.AddRange(band.Columns.Where(c => c.Visible));
            foreach (var child in OrderVisible(band.Children))
            {
                AddBandColumns(child, result);
            }
        }
    }
}
