using Brarovo.Data;

namespace Brarovo.Common.Licensing
{
    /// <summary>
    /// The program's licence: which modules the licence server allows.
    /// </summary>
    public class LicenseServiceInstance
    {
        public static readonly LicenseServiceInstance Instance = new LicenseServiceInstance();

        private LicenseServiceInstance()
        {
        }

        public bool IsModulePresent(int moduleId)
        {
            return ServiceClientFactory.LicenseService.IsModulePresent(moduleId).CallSync();
        }
    }
}
