// Part of the stand-in for the DevExpress WinForms suite.
using System.Drawing;

namespace DevExpress.XtraGrid.Views.Base.ViewInfo
{
    /// <summary>What is at a point of a view.</summary>
    public partial class BaseHitInfo
    {
        /// <summary>The point, in the GridControl's client coordinates.</summary>
        public Point HitPoint { get; internal set; }
    }
}
