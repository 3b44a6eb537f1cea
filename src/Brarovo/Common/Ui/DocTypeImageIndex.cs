namespace Brarovo.Common.Ui
{
    /// <summary>
    /// The images of the kinds of documents in the tabs' image list.
    /// </summary>
    public enum DocTypeImageIndex
    {
        INVENTORY = 1010,
        NEW_OUTPUT_DOCUMENT = 1011
    }
}
