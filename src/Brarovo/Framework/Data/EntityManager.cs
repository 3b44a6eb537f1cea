using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;

namespace Brarovo.Framework.Data
{
    /// <summary>
    /// The client's cache of the server's entities: loaded from the server on first use, one instance per id.
    /// </summary>
    public class EntityManager
    {
        public static readonly EntityManager INSTANCE = new EntityManager();

        private readonly object syncRoot = new object();
        private Dictionary<Guid, PersistedEntity> entities;

        private EntityManager()
        {
        }

        public T Get<T>(Guid id) where T : PersistedEntity
        {
            PersistedEntity entity;
            return Entities.TryGetValue(id, out entity) ? entity as T : null;
        }

        public IEnumerable<T> GetAll<T>() where T : PersistedEntity
        {
            return Entities.Values.OfType<T>().ToList();
        }

        public IEnumerable<T> GetAllNotDeleted<T>() where T : PersistedEntity
        {
            return Entities.Values.OfType<T>().Where(entity => !entity.Deleted).ToList();
        }

        /// <summary>
        /// Forgets the loaded entities; the next call loads them from the server again.
        /// </summary>
        internal void Invalidate()
        {
            lock (syncRoot)
            {
                entities = null;
            }
        }

        private Dictionary<Guid, PersistedEntity> Entities
        {
            get
            {
                lock (syncRoot)
                {
                    if (entities == null)
                    {
                        entities = ServiceClientFactory.EntitiesService.GetAllEntities().CallSync().ToDictionary(entity => entity.Id);
                    }
                    return entities;
                }
            }
        }
    }
}
