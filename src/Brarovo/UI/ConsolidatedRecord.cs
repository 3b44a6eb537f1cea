using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.UI.Production;

namespace Brarovo.UI
{
    /// <summary>
    /// A row of a consolidated order: a product and container on a blank's tab, with what each customer ordered.
    /// </summary>
    public class ConsolidatedRecord : BlankItem
    {
        private readonly Dictionary<ProductionOrderParty, KeyValuePair<decimal, decimal>> amounts = new Dictionary<ProductionOrderParty, KeyValuePair<decimal, decimal>>();
        private readonly decimal? remainder;
        private decimal? realCount;

        public ConsolidatedRecord(ConsolidatedOrderField field)
            : base(new ProductionOrderBlankItem(field.Product) { Id = GuidGenerator.Next(), Container = FindContainer(field) }, field.Position ?? 0)
        {
            TabName = field.TabName;
            TabNum = field.TabNum;
            StoreTo = field.StoreTo;
            remainder = field.Remainder;
            realCount = field.ProductionPlan;
        }

        public string TabName { get; set; }

        public int TabNum { get; set; }

        /// <summary>
        /// The store of the blank's tab.
        /// </summary>
        public Store StoreTo { get; set; }

        /// <summary>
        /// The customers that ordered the row.
        /// </summary>
        public IList<ProductionOrderParty> OrderCustomersNotEmpty
        {
            get { return amounts.Where(pair => pair.Value.Value != 0).Select(pair => pair.Key).ToList(); }
        }

        /// <summary>
        /// Whether the product is made by the department (it may have an assembly chart): only then is it planned.
        /// </summary>
        public bool CanBeProducted
        {
            get { return Product != null && Product.MayHaveAssemblyCharts; }
        }

        public override decimal? TotalOrderedAmount
        {
            get { return amounts.Values.Sum(pair => pair.Value); }
        }

        public override decimal? TotalOrderedPackageAmount
        {
            get { return TotalOrderedAmount / (CountInPacking ?? 1m); }
        }

        /// <summary>
        /// What the customers ordered beyond their first orders.
        /// </summary>
        public override decimal? ReOrderAmount
        {
            get { return amounts.Values.Sum(pair => pair.Value - pair.Key); }
        }

        public override decimal? ReOrderPackageAmount
        {
            get { return ReOrderAmount / (CountInPacking ?? 1m); }
        }

        public override decimal? Remainder
        {
            get { return remainder; }
        }

        /// <summary>
        /// The amount to produce: the plan set, else the total ordered; null sets it back to the total ordered.
        /// </summary>
        public override decimal? ProductionPlan
        {
            get { return realCount ?? TotalOrderedAmount; }
            set { realCount = value; }
        }

        public override decimal? ProductionPlanInContainers
        {
            get { return ProductionPlan / (CountInPacking ?? 1m); }
        }

        /// <summary>
        /// The plan set on the row; null when it follows the orders.
        /// </summary>
        public decimal? GetRealCount()
        {
            return realCount;
        }

        /// <summary>
        /// The total ordered less the stock, not below zero.
        /// </summary>
        public decimal CalculateInitialRealCount()
        {
            return Math.Max(0m, TotalOrderedAmount.GetValueOrDefault() - remainder.GetValueOrDefault());
        }

        /// <summary>
        /// Adds one customer's order of the row (first and current amount).
        /// </summary>
        public void AddSum(ProductionOrderParty customer, ConsolidatedOrderField field)
        {
            var pair = GetAmountPair(customer);
            var amount = field.Amount.GetValueOrDefault();
            amounts[customer] = new KeyValuePair<decimal, decimal>(pair.Key + (field.AmountOriginal ?? amount), pair.Value + amount);
        }

        /// <summary>
        /// What the customer first ordered (Key) and orders now (Value), in the main unit.
        /// </summary>
        public KeyValuePair<decimal, decimal> GetAmountPair(ProductionOrderParty customer)
        {
            KeyValuePair<decimal, decimal> pair;
            return amounts.TryGetValue(customer, out pair) ? pair : new KeyValuePair<decimal, decimal>();
        }

        public decimal GetAmount(ProductionOrderParty customer)
        {
            return GetAmountPair(customer).Value;
        }

        public decimal GetPackageAmount(ProductionOrderParty customer)
        {
            return GetAmount(customer) / (CountInPacking ?? 1m);
        }

        private static Container FindContainer(ConsolidatedOrderField field)
        {
            var containerId = field.ContainerId ?? Guid.Empty;
            return field.Product.Containers.FirstOrDefault(container => container.Id == containerId && containerId != Guid.Empty)
                ?? Container.GetMeasureUnitContainer(field.Product.MainUnit);
        }
    }
}
