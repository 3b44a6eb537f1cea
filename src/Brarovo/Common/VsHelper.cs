using System.ComponentModel;

namespace Brarovo.Common
{
    public static class VsHelper
    {
        /// <summary>
        /// True while a control is built by a forms designer rather than by the running program.
        /// </summary>
        public static bool IsDesigntime
        {
            get { return LicenseManager.UsageMode == LicenseUsageMode.Designtime; }
        }
    }
}
