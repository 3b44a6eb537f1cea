using System;
using System.Collections.Generic;

namespace Brarovo.Data.Web
{
    /// <summary>
    /// The server's documents.
    /// </summary>
    public interface IDocumentService
    {
        /// <summary>
        /// The list rows of the documents of a type dated from dateFrom to dateTo (both days included).
        /// </summary>
        CallOperator<List<AbstractDocumentListRecord>> GetDocumentListRecords(DocumentType documentType, DateTime dateFrom, DateTime dateTo);

        CallOperator<AbstractDocument> GetDocument(DocumentType documentType, Guid documentId);

        CallOperator<List<AbstractDocument>> GetDocuments(DocumentType documentType, IEnumerable<Guid> documentIds);

        /// <summary>
        /// Stores the document (a new number when it has none) and gives back the stored document.
        /// </summary>
        CallOperator<AbstractDocument> SaveDocument(AbstractDocument document);

        CallOperator<string> GetNextDocumentNumber(DocumentType documentType);

        /// <summary>
        /// The next count free numbers for documents of the type, all different.
        /// </summary>
        CallOperator<List<string>> GetNextDocumentNumbers(DocumentType documentType, int count);
    }
}
