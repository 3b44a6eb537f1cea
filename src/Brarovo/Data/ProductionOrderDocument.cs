using System;
using System.Collections.Generic;

namespace Brarovo.Data
{
    /// <summary>
    /// A production order: a store's order to a performing department (or to a franchise supplier), filled in on
    /// an order blank's tabs.
    /// </summary>
    public class ProductionOrderDocument : AbstractDocument
    {
        public ProductionOrderDocument(Guid id, DateTime date, string documentNumber)
            : base(id, DocumentType.PRODUCTION_ORDER, date, documentNumber)
        {
            Items = new List<ProductionOrderItem>();
        }

        public ProductionOrderDocument(Guid id, DateTime date, string documentNumber, DocumentStatus status)
            : this(id, date, documentNumber)
        {
            Status = status;
        }

        public List<ProductionOrderItem> Items { get; private set; }

        /// <summary>
        /// The franchise supplier of the order: the customer when no store orders, else the performer.
        /// </summary>
        public User Supplier { get; set; }

        /// <summary>
        /// The ordering store.
        /// </summary>
        public Store DocStore { get; set; }

        /// <summary>
        /// The performing store, for orders made before blanks named a department.
        /// </summary>
        public Store DocStoreTo { get; set; }

        public Store StoreFrom
        {
            get { return DocStore; }
        }

        public new DepartmentEntity DepartmentTo
        {
            get { return DocDepartmentTo; }
            set { DocDepartmentTo = value; }
        }

        public bool IsSupplierFrom
        {
            get { return Supplier != null && DocStore == null; }
        }

        public bool IsSupplierTo
        {
            get { return Supplier != null && DocStore != null; }
        }

        /// <summary>
        /// Whether the order is a copy not saved yet.
        /// </summary>
        public bool IsDuplicate { get; set; }

        public Guid? OrderBlankId { get; set; }

        /// <summary>
        /// The blank's limit for early orders: changes of a processed order past it keep the original amounts.
        /// </summary>
        public OrderTimeLimit OrderLimitTime { get; set; }

        /// <summary>
        /// The blank's last moment for processing the order.
        /// </summary>
        public OrderTimeLimit OrderEndTime { get; set; }

        /// <summary>
        /// When a processed order's amounts were last changed past its limit.
        /// </summary>
        public DateTime? DateChangedAmounts { get; set; }

        protected override string DocumentName
        {
            get { return "Production order"; }
        }
    }
}
