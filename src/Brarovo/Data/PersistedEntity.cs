using System;

namespace Brarovo.Data
{
    /// <summary>
    /// An entity the server stores: one instance per id on the client (EntityManager), equal by id.
    /// </summary>
    public abstract class PersistedEntity
    {
        protected PersistedEntity(Guid id)
        {
            Id = id;
        }

        public Guid Id { get; private set; }

        public bool Deleted { get; set; }

        public override bool Equals(object obj)
        {
            var other = obj as PersistedEntity;
            return other != null && other.GetType() == GetType() && other.Id == Id;
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
    }
}
