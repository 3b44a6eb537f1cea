namespace Brarovo.UI.DocumentManager.GroupProcessing
{
    /// <summary>
    /// Says whether a record of a group action may be processed, and why not.
    /// </summary>
    public interface IDocumentProcessabilityChecker<in T>
    {
        bool IsRecordProcessable(T record);

        /// <summary>
        /// Takes a record that IsRecordProcessable rejected and returns the reason.
        /// </summary>
        string GetErrorMessage(T unprocessableRecord);
    }
}
