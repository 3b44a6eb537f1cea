// Part of the stand-in for the DevExpress WinForms suite.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Columns
{
    public partial class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;

        public bool ReadOnly { get; set; }

        public DefaultBoolean AllowGroup { get; set; } = DefaultBoolean.Default;

        public bool ShowInCustomizationForm { get; set; } = true;
    }
}
