// Stand-in for the licence server: it refuses every module.
using Brarovo.Data.Web;

namespace Brarovo.Server
{
    internal class LicenseServiceStandIn : ILicenseService
    {
        public CallOperator<bool> IsModulePresent(int moduleId)
        {
            return new CallOperator<bool>(() => false);
        }
    }
}
