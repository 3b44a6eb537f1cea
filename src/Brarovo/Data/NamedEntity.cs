using System;

namespace Brarovo.Data
{
    /// <summary>
    /// A stored entity with a name shown to the user.
    /// </summary>
    public abstract class NamedEntity : PersistedEntity, INamed
    {
        protected NamedEntity(Guid id, string nameLocal) : base(id)
        {
            NameLocal = nameLocal;
        }

        public string NameLocal { get; set; }

        public override string ToString()
        {
            return NameLocal;
        }
    }
}
