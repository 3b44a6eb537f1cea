namespace Brarovo.UI.DocumentManager
{
    /// <summary>
    /// A list page that an editor refreshes after it saves a document.
    /// </summary>
    public interface IRefreshableDocumentManager
    {
        bool RefreshGrid(bool forceRefresh = false);
    }
}
