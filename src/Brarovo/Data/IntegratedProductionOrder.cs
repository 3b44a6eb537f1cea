using System;

namespace Brarovo.Data
{
    /// <summary>
    /// A consolidated order as the list shows it: the production orders of a business day for one performing
    /// department and blank, with their status.
    /// </summary>
    public class IntegratedProductionOrder
    {
        public DateTime? Date { get; set; }

        public DepartmentEntity DepartmentTo { get; set; }

        public Guid? OrderBlankId { get; set; }

        public ConsolidatedOrderStatus Status { get; set; }
    }
}
