// Part of the stand-in for the DevExpress WinForms suite.
using System;

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();

        /// <summary>The earliest date the user may choose; DateTime.MinValue for none.</summary>
        public DateTime MinValue { get; set; } = DateTime.MinValue;

        public bool ShowClearButton { get; set; } = true;

        public override BaseEdit CreateEditor()
        {
            return new DateEdit();
        }
    }
}
