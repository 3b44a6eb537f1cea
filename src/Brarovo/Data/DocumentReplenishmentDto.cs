using System.Collections.Generic;

namespace Brarovo.Data
{
    /// <summary>
    /// What a document should order to replenish a store: the supplier, the store and the amounts of products.
    /// </summary>
    public class DocumentReplenishmentDto
    {
        public DocumentReplenishmentDto()
        {
            Items = new List<ProductReplenishmentDto>();
        }

        public User Supplier { get; set; }

        public Store Store { get; set; }

        public List<ProductReplenishmentDto> Items { get; private set; }
    }
}
