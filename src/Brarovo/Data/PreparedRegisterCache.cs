using System;
using System.Collections.Generic;

namespace Brarovo.Data
{
    /// <summary>
    /// The sessions and workshops that prepared registers gave to products before; new registers take them again.
    /// </summary>
    public class PreparedRegisterCache : PersistedEntity
    {
        public PreparedRegisterCache(Guid id) : base(id)
        {
            WorkshopChangeMap = new Dictionary<Product, PreparedRegisterCacheItem>();
        }

        public Dictionary<Product, PreparedRegisterCacheItem> WorkshopChangeMap { get; private set; }
    }
}
