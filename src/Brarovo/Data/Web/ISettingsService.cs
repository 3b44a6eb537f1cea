namespace Brarovo.Data.Web
{
    /// <summary>
    /// The server's settings.
    /// </summary>
    public interface ISettingsService
    {
        CallOperator<BackOfficeSettings> GetSettings();
    }
}
