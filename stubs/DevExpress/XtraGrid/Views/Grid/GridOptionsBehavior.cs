// Part of the stand-in for the DevExpress WinForms suite.
using DevExpress.Data;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;

        public bool ReadOnly { get; set; }

        public bool AutoExpandAllGroups { get; set; }

        public bool AutoPopulateColumns { get; set; } = true;

        public bool AutoUpdateTotalSummary { get; set; } = true;

        public CacheRowValuesMode CacheValuesOnRowUpdating { get; set; }

        public EditorShowMode EditorShowMode { get; set; }

        public bool ImmediateUpdateRowPosition { get; set; } = true;
    }
}
