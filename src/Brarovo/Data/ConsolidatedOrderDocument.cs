using System;
using System.Collections.Generic;

namespace Brarovo.Data
{
    /// <summary>
    /// The production plan of a department's consolidated order of a day: the planned amount per product and
    /// container.
    /// </summary>
    public class ConsolidatedOrderDocument : AbstractDocument
    {
        public ConsolidatedOrderDocument(Guid id, DateTime date, string documentNumber, DocumentStatus status, DepartmentEntity department)
            : base(id, DocumentType.CONSOLIDATED_ORDER, date, documentNumber)
        {
            Status = status;
            DocDepartmentTo = department;
            Items = new List<ConsolidatedOrderItem>();
        }

        public List<ConsolidatedOrderItem> Items { get; private set; }

        /// <summary>
        /// When an order of the day last changed its amounts after the limit.
        /// </summary>
        public DateTime? DateChangedAmounts { get; set; }

        protected override string DocumentName
        {
            get { return "Consolidated order"; }
        }
    }
}
