namespace Brarovo.UI.DocumentManager.GroupProcessing
{
    /// <summary>
    /// Says whether each record of a group action may be processed, and why not: every one may by default.
    /// </summary>
    public class DefaultProcessabilityChecker<T> : IDocumentProcessabilityChecker<T>
    {
        public virtual bool IsRecordProcessable(T record)
        {
            return true;
        }

        protected virtual string GetUnprocessedRecordErrorMessage(T unprocessableRecord)
        {
            return string.Empty;
        }

        public string GetErrorMessage(T unprocessableRecord)
        {
            return GetUnprocessedRecordErrorMessage(unprocessableRecord);
        }
    }
}
