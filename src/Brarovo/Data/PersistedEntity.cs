using System;

namespace Brarovo.Data
{
    /// <summary>
    /// An entity the server stores: one instance per id on the client (EntityManager), equal by id.
    /// </summary>
    public abstract class PersistedEntity : Entity
    {
        protected PersistedEntity(Guid id) : base(id)
        {
        }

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
