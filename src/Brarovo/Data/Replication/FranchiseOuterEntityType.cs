using System;
using System.Collections.Generic;
using System.Linq;

namespace Brarovo.Data.Replication
{
    /// <summary>
    /// The kinds of entities that a franchise partner's connection brings in from outside.
    /// </summary>
    public static class FranchiseOuterEntityType
    {
        /// <summary>
        /// The entity types of the data that derive from T (T itself too when includeBase).
        /// </summary>
        public static IList<Type> GetDerivedTypes<T>(bool includeBase) where T : PersistedEntity
        {
            return typeof(T).Assembly.GetTypes()
                .Where(type => typeof(T).IsAssignableFrom(type) && (includeBase || type != typeof(T)))
                .ToList();
        }
    }
}
