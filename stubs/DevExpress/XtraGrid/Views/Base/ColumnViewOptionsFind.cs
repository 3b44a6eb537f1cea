// Part of the stand-in for the DevExpress WinForms suite.
namespace DevExpress.XtraGrid.Views.Base
{
    public partial class ColumnViewOptionsFind
    {
        /// <summary>Shows the find box above the rows: typing keeps the rows with the text in a visible column.</summary>
        public bool AlwaysVisible { get; set; }
    }
}
