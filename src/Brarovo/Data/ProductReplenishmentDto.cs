namespace Brarovo.Data
{
    /// <summary>
    /// An amount of a product to order, in packages of the container.
    /// </summary>
    public class ProductReplenishmentDto
    {
        public Product Product { get; set; }

        public Container Container { get; set; }

        public decimal ContainerAmount { get; set; }
    }
}
