/*
 * A DateEdit that starts on the current local time with seconds dropped, and that ignores attempts
 * to clear its value unless its properties allow null.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// A date and time edit that starts at the current minute.
    /// </summary>
    public class BrarovoDateEdit : DateEdit
    {
        public BrarovoDateEdit()
        {
            var now = DateTime.Now;
            // Seconds and smaller parts are cut off, so 14:37:52.4 becomes 14:37:00.
            EditValue = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0);
        }

        public new RepositoryItemBrarovoDateEdit Properties
        {
            // The cast holds because CreateRepositoryItem makes the repository item of this type.
            get { return (RepositoryItemBrarovoDateEdit)base.Properties; }
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                // With AllowNull off, setting null keeps the previous value.
                if (value == null && !Properties.AllowNull)
                {
                    return;
                }
                base.EditValue = value;
            }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemBrarovoDateEdit();
        }
    }
}
