using System;

namespace Brarovo.Data
{
    /// <summary>
    /// A document of the back office: number, date, status, comment and who made it.
    /// </summary>
    public abstract class AbstractDocument
    {
        protected AbstractDocument(Guid id, DocumentType documentType, DateTime dateIncoming, string documentNumber)
        {
            Id = id;
            DocumentType = documentType;
            DateIncoming = dateIncoming;
            DocumentNumber = documentNumber;
            Status = DocumentStatus.PENDING;
        }

        public Guid Id { get; private set; }

        public DocumentType DocumentType { get; private set; }

        public string DocumentNumber { get; set; }

        /// <summary>
        /// The date (and time) the document is for.
        /// </summary>
        public DateTime DateIncoming { get; set; }

        public DocumentStatus Status { get; set; }

        public string Comment { get; set; }

        /// <summary>
        /// The department chosen on the document.
        /// </summary>
        public DepartmentEntity DocDepartmentTo { get; set; }

        /// <summary>
        /// The department the document is for.
        /// </summary>
        public virtual DepartmentEntity DepartmentTo
        {
            get { return DocDepartmentTo; }
        }

        public User UserCreated { get; set; }

        public DateTime? DateCreated { get; set; }

        public DateTime? DateModified { get; set; }

        /// <summary>
        /// The document's kind, number and date, as a tab caption shows it.
        /// </summary>
        public string DocumentFullCaption
        {
            get { return string.Format("{0} {1} of {2:d}", DocumentName, DocumentNumber, DateIncoming); }
        }

        protected abstract string DocumentName { get; }

        /// <summary>
        /// Whether the current user may change the document: it is dated after the closed period.
        /// </summary>
        public bool IsEditAllowedForCurrentUser()
        {
            var closedPeriodDate = ServiceClientFactory.SettingsService.GetSettings().CallSync().ClosedPeriodDate;
            return !closedPeriodDate.HasValue || DateIncoming.Date > closedPeriodDate.Value.Date;
        }
    }
}
