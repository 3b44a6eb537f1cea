using Brarovo.Data;

namespace Brarovo.UI.DocumentManager.Tabs
{
    /// <summary>
    /// The ids of the tabs that show documents: a stored document's tab is its id.
    /// </summary>
    public static class DocumentTabKeys
    {
        public static string For(AbstractDocument document)
        {
            return document.Id.ToString();
        }
    }
}
