namespace Brarovo.Data
{
    /// <summary>
    /// The kinds of documents the server stores.
    /// </summary>
    public enum DocumentType
    {
        PREPARED_REGISTER,
        INTERNAL_TRANSFER,
        PRODUCTION_ORDER,
        INCOMING_INVOICE,
        OUTGOING_INVOICE,
        EDI_ORDER,
        CONSOLIDATED_ORDER,
        PRODUCTION_DOCUMENT
    }
}
