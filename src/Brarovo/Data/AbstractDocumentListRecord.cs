using System;

namespace Brarovo.Data
{
    /// <summary>
    /// A row of a document list, as the server gives it for a period.
    /// </summary>
    public class AbstractDocumentListRecord
    {
        public Guid? DocumentID { get; set; }

        public DocumentType DocumentType { get; set; }

        public string DocumentNumber { get; set; }

        public DateTime DateIncoming { get; set; }

        public DateTime? Date
        {
            get { return DateIncoming; }
        }

        public DocumentStatus Status { get; set; }

        public bool Processed
        {
            get { return Status == DocumentStatus.PROCESSED; }
        }

        public bool Deleted
        {
            get { return Status == DocumentStatus.DELETED; }
        }

        public string Comment { get; set; }
    }
}
