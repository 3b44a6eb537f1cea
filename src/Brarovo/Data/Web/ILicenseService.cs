namespace Brarovo.Data.Web
{
    /// <summary>
    /// The licence server.
    /// </summary>
    public interface ILicenseService
    {
        CallOperator<bool> IsModulePresent(int moduleId);
    }
}
