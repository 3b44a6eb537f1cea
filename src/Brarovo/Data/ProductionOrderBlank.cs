using System;
using System.Collections.Generic;
using System.Linq;

namespace Brarovo.Data
{
    /// <summary>
    /// An order blank: the template on which the stores order goods from a performing department (or from a
    /// franchise supplier) within its validity period and order time limits.
    /// </summary>
    public class ProductionOrderBlank : PersistedEntity
    {
        public ProductionOrderBlank(Guid id, DateTime dateStart, DateTime dateEnd) : base(id)
        {
            DateStart = dateStart;
            DateEnd = dateEnd;
            BlankTabs = new List<ProductionOrderBlankTab>();
        }

        public string BlankName { get; set; }

        public DateTime DateStart { get; set; }

        /// <summary>
        /// The last day; DateTimeServerConstants.MaxDate for an open end.
        /// </summary>
        public DateTime DateEnd { get; set; }

        public DateTime? DateChanged { get; set; }

        /// <summary>
        /// The performing department; null when a supplier performs.
        /// </summary>
        public DepartmentEntity Department { get; set; }

        /// <summary>
        /// The franchise supplier that performs; null when a department does.
        /// </summary>
        public User Supplier { get; set; }

        public string Comment { get; set; }

        public User UserCreatedBlank { get; set; }

        public User UserChangedBlank { get; set; }

        /// <summary>
        /// The limit for orders that are sent before the end limit (early orders).
        /// </summary>
        public OrderTimeLimit OrderLimitTime { get; set; }

        /// <summary>
        /// The last moment to order.
        /// </summary>
        public OrderTimeLimit OrderEndTime { get; set; }

        /// <summary>
        /// A copy of a franchise supplier's blank; only the supplier changes it.
        /// </summary>
        public bool IsFranchiseReplica { get; set; }

        public List<ProductionOrderBlankTab> BlankTabs { get; private set; }

        /// <summary>
        /// Whether stores order on the blank on the date: not deleted, and the date within the period.
        /// </summary>
        public bool IsActual(DateTime date)
        {
            return !Deleted && DateStart.Date <= date.Date && date.Date <= DateEnd.Date;
        }

        /// <summary>
        /// A copy under the id with copies of the tabs and rows.
        /// </summary>
        public ProductionOrderBlank DeepClone(Guid id)
        {
            var clone = new ProductionOrderBlank(id, DateStart, DateEnd)
            {
                Deleted = Deleted,
                BlankName = BlankName,
                DateChanged = DateChanged,
                Department = Department,
                Supplier = Supplier,
                Comment = Comment,
                UserCreatedBlank = UserCreatedBlank,
                UserChangedBlank = UserChangedBlank,
                OrderLimitTime = OrderLimitTime,
                OrderEndTime = OrderEndTime,
                IsFranchiseReplica = IsFranchiseReplica
            };
            clone.BlankTabs.AddRange(BlankTabs.Select(tab => tab.Clone()));
            return clone;
        }
    }
}
