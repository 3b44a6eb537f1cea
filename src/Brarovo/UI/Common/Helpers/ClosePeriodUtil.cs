using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brarovo.Data;
using Brarovo.GuiCommon.Properties;

namespace Brarovo.UI.Common.Helpers
{
    /// <summary>
    /// The closed period: no document may be dated in it, and its documents may not be changed.
    /// </summary>
    public static class ClosePeriodUtil
    {
        /// <summary>
        /// The first date the current user may date documents of the departments on.
        /// </summary>
        public static DateTime GetOpenPeriodDateForCurrentUser(IEnumerable<DepartmentEntity> departments)
        {
            var closedPeriodDate = ServiceClientFactory.SettingsService.GetSettings().CallSync().ClosedPeriodDate;
            return closedPeriodDate.HasValue ? closedPeriodDate.Value.Date.AddDays(1) : DateTime.MinValue;
        }

        /// <summary>
        /// Checks that the edit holds a date of the open period; if not, says so and focuses the edit.
        /// </summary>
        public static bool AssertDate(DateEdit dateEdit, IEnumerable<DepartmentEntity> departments)
        {
            if (!(dateEdit.EditValue is DateTime))
            {
                GuiUtil.ShowErrorMessage(dateEdit, Resources.ClosePeriodUtilEmptyDateMessage);
                dateEdit.Focus();
                return false;
            }
            var openPeriodDate = GetOpenPeriodDateForCurrentUser(departments);
            if (dateEdit.DateTime < openPeriodDate)
            {
                GuiUtil.ShowErrorMessage(dateEdit, string.Format(Resources.ClosePeriodUtilClosedPeriodMessage, dateEdit.DateTime, openPeriodDate));
                dateEdit.Focus();
                return false;
            }
            return true;
        }
    }
}
