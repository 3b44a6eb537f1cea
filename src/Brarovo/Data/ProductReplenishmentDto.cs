using System;

namespace Brarovo.Data
{
    /// <summary>
    /// An amount of a product to order from a supplier, in main units and in packages of the container.
    /// </summary>
    public class ProductReplenishmentDto
    {
        public Product Product { get; set; }

        public User Supplier { get; set; }

        public Container Container { get; set; }

        /// <summary>
        /// The amount in main units of the product.
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>
        /// The price of one package of the container.
        /// </summary>
        public decimal ContainerCost { get; set; }

        public decimal ContainerAmount
        {
            get { return Amount / ContainerCount; }
        }

        /// <summary>
        /// Rounds the amount up to whole packages of the container.
        /// </summary>
        public void RoundUpToContainer()
        {
            Amount = Math.Ceiling(ContainerAmount) * ContainerCount;
        }

        private decimal ContainerCount
        {
            get { return Container == null || Container.Count <= 0 ? 1m : Container.Count; }
        }
    }
}
