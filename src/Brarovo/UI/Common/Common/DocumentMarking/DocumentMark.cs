namespace Brarovo.UI.Common.Common.DocumentMarking
{
    /// <summary>
    /// How a document's row is marked in a grid.
    /// </summary>
    public enum DocumentMark
    {
        None,
        Warning,
        Error
    }
}
