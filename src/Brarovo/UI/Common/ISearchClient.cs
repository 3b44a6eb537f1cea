namespace Brarovo.UI.Common
{
    /// <summary>
    /// What a search box searches in: it shows the next (or previous) match of the text.
    /// </summary>
    public interface ISearchClient
    {
        /// <summary>
        /// Shows the match after (or before) the current one; false when nothing matches.
        /// </summary>
        bool Find(string text, bool forward);
    }
}
