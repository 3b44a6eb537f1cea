// Part of the stand-in for the DevExpress WinForms suite.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Columns
{
    public partial class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;

        public bool ReadOnly { get; set; }

        public DefaultBoolean AllowGroup { get; set; } = DefaultBoolean.Default;

        public DefaultBoolean AllowMerge { get; set; } = DefaultBoolean.Default;

        /// <summary>False: a click on the column's header does not sort by it.</summary>
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;

        public bool AllowMove { get; set; } = true;

        public bool AllowFocus { get; set; } = true;

        public bool FixedWidth { get; set; }

        public bool ShowInCustomizationForm { get; set; } = true;
    }
}
