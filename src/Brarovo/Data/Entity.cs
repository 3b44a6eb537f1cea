using System;

namespace Brarovo.Data
{
    /// <summary>
    /// Something the server knows by its id.
    /// </summary>
    public abstract class Entity
    {
        protected Entity(Guid id)
        {
            Id = id;
        }

        public Guid Id { get; private set; }
    }
}
