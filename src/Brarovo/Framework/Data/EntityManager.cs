using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;

namespace Brarovo.Framework.Data
{
    /// <summary>
    /// What happened to an entity that the server told the clients about.
    /// </summary>
    public enum EntityEventType
    {
        UPDATED
    }

    /// <summary>
    /// The client's cache of the server's entities: loaded from the server on first use, one instance per id; the
    /// server tells it of changed entities, and it tells its listeners.
    /// </summary>
    public class EntityManager
    {
        /// <summary>
        /// The one instance; the constructor is private.
        /// </summary>
        public static readonly EntityManager INSTANCE = new EntityManager();

        private readonly object syncRoot = new object();
        /// <summary>
        /// Keyed by the caller's delegate, so RemoveListener finds the wrapper. Adding an equal
        /// delegate again replaces its wrapper rather than calling it twice.
        /// </summary>
        private readonly Dictionary<Delegate, Action<PersistedEntity, EntityEventType>> listeners = new Dictionary<Delegate, Action<PersistedEntity, EntityEventType>>();
        private Dictionary<Guid, PersistedEntity> entities;

        private EntityManager()
        {
        }

        public T Get<T>(Guid id) where T : PersistedEntity
        {
            PersistedEntity entity;
            lock (syncRoot)
            {
                // An entity of another type under that id gives null, the same as a missing id.
                return Entities.TryGetValue(id, out entity) ? entity as T : null;
            }
        }

        public IEnumerable<T> GetAll<T>() where T : PersistedEntity
        {
            lock (syncRoot)
            {
                // Copied inside the lock, so callers enumerate a snapshot.
                return Entities.Values.OfType<T>().ToList();
            }
        }

        public IEnumerable<T> GetAll<T>(Func<T, bool> predicate) where T : PersistedEntity
        {
            lock (syncRoot)
            {
                return Entities.Values.OfType<T>().Where(predicate).ToList();
            }
        }

        public IEnumerable<T> GetAllNotDeleted<T>() where T : PersistedEntity
        {
            lock (syncRoot)
            {
                return Entities.Values.OfType<T>().Where(entity => !entity.Deleted).ToList();
            }
        }

        /// <summary>
        /// Calls the listener with each changed entity of type T.
        /// </summary>
        public void AddListener<T>(Action<T, EntityEventType> listener) where T : PersistedEntity
        {
            listeners[listener] = (entity, eventType) =>
            {
                var typed = entity as T;
                if (typed != null)
                {
                    listener(typed, eventType);
                }
            };
        }

        public void RemoveListener<T>(Action<T, EntityEventType> listener) where T : PersistedEntity
        {
            listeners.Remove(listener);
        }

        /// <summary>
        /// The server's word that the entity changed (or is new): it takes the place of the loaded one.
        /// </summary>
        public void Update(PersistedEntity entity)
        {
            lock (syncRoot)
            {
                // If nothing is loaded yet, the next read loads from the server anyway.
                if (entities != null)
                {
                    entities[entity.Id] = entity;
                }
            }
            // Listeners run outside the lock, on a copy, so a listener may add or remove
            // listeners.
            foreach (var listener in listeners.Values.ToList())
            {
                listener(entity, EntityEventType.UPDATED);
            }
        }

        /// <summary>
        /// Reads the entities of type T from the server again.
        /// </summary>
        public void Reload<T>() where T : PersistedEntity
        {
            // The server call comes before the lock, so readers are not held up during it. All
            // entities are read, then narrowed to T.
            var loaded = ServiceClientFactory.EntitiesService.GetAllEntities().CallSync().OfType<T>().ToList();
            lock (syncRoot)
            {
                if (entities == null)
                {
                    return;
                }
                // Removing first drops the entities of T that the server no longer returns.
                foreach (var entity in entities.Values.OfType<T>().ToList())
                {
                    entities.Remove(entity.Id);
                }
                foreach (var entity in loaded)
                {
                    entities[entity.Id] = entity;
                }
            }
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
                        // Ids must be unique: ToDictionary throws on a duplicate id.
                        entities = ServiceClientFactory.EntitiesService.GetAllEntities().CallSync().ToDictionary(entity => entity.Id);
                    }
                    return entities;
                }
            }
        }
    }
}
