// Stand-in for the back-office server: its settings from the data file.
using Brarovo.Data;
using Brarovo.Data.Web;

namespace Brarovo.Server
{
    internal class SettingsServiceStandIn : ISettingsService
    {
        public CallOperator<BackOfficeSettings> GetSettings()
        {
            return BackOfficeServer.Call(state => state.Settings);
        }
    }
}
