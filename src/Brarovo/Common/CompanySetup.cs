/*
 * Reads the server's back-office settings through static properties. Each property goes through
 * Settings, which asks the settings service anew, so no value is kept between reads.
 * DaySettingsHolder wraps the settings' day start in a new BusinessDateSettings on every read.
 */
using Brarovo.Data;

namespace Brarovo.Common
{
    /// <summary>
    /// The company's settings on the server.
    /// </summary>
    public static class CompanySetup
    {
        private static BackOfficeSettings Settings
        {
            // Nothing is cached here: reading IsChain and then Corporation makes two service
            // calls, and the two values may come from different answers.
            get { return ServiceClientFactory.SettingsService.GetSettings().CallSync(); }
        }

        public static bool IsChain
        {
            get { return Settings.IsChain; }
        }

        public static bool IsReplicationConfigured
        {
            get { return Settings.IsReplicationConfigured; }
        }

        public static Corporation Corporation
        {
            get { return Settings.Corporation; }
        }

        public static DaySettingsHolder DaySettingsHolder
        {
            get { return new DaySettingsHolder(new BusinessDateSettings(Settings.DayStart)); }
        }
    }

    /// <summary>
    /// The day settings of the company.
    /// </summary>
    public class DaySettingsHolder
    {
        public DaySettingsHolder(BusinessDateSettings businessDateSettings)
        {
            BusinessDateSettings = businessDateSettings;
        }

        public BusinessDateSettings BusinessDateSettings { get; private set; }
    }
}
