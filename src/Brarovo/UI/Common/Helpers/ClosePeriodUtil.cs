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
        /// Whether the date lies in the closed period of the department.
        /// </summary>
        public static bool IsInClosePeriod(DateTime date, DepartmentEntity department)
        {
            return IsInClosePeriod(date, new[] { department });
        }

        /// <summary>
        /// Whether the date lies in the closed period of any of the departments.
        /// </summary>
        public static bool IsInClosePeriod(DateTime date, IEnumerable<DepartmentEntity> departments)
        {
            return date.Date < GetOpenPeriodDateForCurrentUser(departments);
        }

        /// <summary>
        /// AssertDate for one department.
        /// </summary>
        public static bool AssertDate(this DateEdit dateEdit, DepartmentEntity department)
        {
            return AssertDate(dateEdit, department == null ? null : new[] { department });
        }

        /// <summary>
        /// Checks that the edit holds a date of the open period; if not, says so and focuses the edit.
        /// </summary>
        public static bool AssertDate(this DateEdit dateEdit, IEnumerable<DepartmentEntity> departments = null)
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
