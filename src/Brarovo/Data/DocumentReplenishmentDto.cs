using System.Collections.Generic;

namespace Brarovo.Data
{
    /// <summary>
    /// What a document should order to replenish a store: the amounts of products.
    /// </summary>
    public class DocumentReplenishmentDto
    {
        public DocumentReplenishmentDto()
        {
            Items = new List<ProductReplenishmentDto>();
        }

        public List<ProductReplenishmentDto> Items { get; private set; }
    }
}
