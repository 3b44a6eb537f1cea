using System;

namespace Brarovo.UI.DocumentManager
{
    /// <summary>
    /// The date of a document being processed, and the past date that the user has already agreed to process it on.
    /// </summary>
    public interface IConfirmableDocumentDateContainer
    {
        DateTime DocumentDate { get; }

        DateTime? ConfirmedDate { get; set; }
    }

    public class ConfirmableDocumentDateContainer : IConfirmableDocumentDateContainer
    {
        private readonly Func<DateTime> getDocumentDate;

        public ConfirmableDocumentDateContainer(Func<DateTime> getDocumentDate)
        {
            this.getDocumentDate = getDocumentDate;
        }

        public DateTime DocumentDate
        {
            get { return getDocumentDate(); }
        }

        public DateTime? ConfirmedDate { get; set; }
    }
}
