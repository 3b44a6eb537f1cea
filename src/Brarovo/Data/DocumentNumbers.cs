namespace Brarovo.Data
{
    /// <summary>
    /// Document numbers given by the server.
    /// </summary>
    public static class DocumentNumbers
    {
        public static string NextDocumentNumber(DocumentType documentType)
        {
            return ServiceClientFactory.DocumentService.GetNextDocumentNumber(documentType).CallSync();
        }
    }
}
