namespace Brarovo.Data
{
    /// <summary>
    /// The state of a document: pending (not processed), processed (its transactions are made) or deleted.
    /// </summary>
    public enum DocumentStatus
    {
        PENDING,
        PROCESSED,
        DELETED,

        /// <summary>
        /// A document not processed yet, as the editors name it: the same as PENDING.
        /// </summary>
        NEW = PENDING
    }
}
