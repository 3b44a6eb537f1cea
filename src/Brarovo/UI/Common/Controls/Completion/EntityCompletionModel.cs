using System;
using System.Collections.Generic;
using Brarovo.Data;
using Brarovo.Framework.Data;

namespace Brarovo.UI.Common.Controls.Completion
{
    /// <summary>
    /// A completion model over the entities of a type that the client holds; the value is the entity itself.
    /// </summary>
    public class EntityCompletionModel<T> : CompletionDataModel where T : NamedEntity
    {
        public void AddHardFilter(string name, Func<T, bool> filter)
        {
            // Casts to T, so an item of another type throws InvalidCastException.
            base.AddHardFilter(name, item => filter((T)item));
        }

        /// <summary>
        /// A filter that typed text matching an item exactly passes by.
        /// </summary>
        public void AddSoftFilter(string name, Func<T, bool> filter)
        {
            // Always active.
            AddSoftFilter(true, name, item => filter((T)item));
        }

        public override string GetItemText(object item)
        {
            return ((T)item).NameLocal;
        }

        public override string GetDisplayText(object value)
        {
            // Null, or a value that is not a T, shows as empty.
            var entity = value as T;
            return entity == null ? string.Empty : entity.NameLocal;
        }

        protected override IEnumerable<object> GetAllItems()
        {
            // Deleted entities are included here. The base drops them unless they are typed
            // exactly.
            return EntityManager.INSTANCE.GetAll<T>();
        }

        protected override bool IsDeleted(object item)
        {
            return ((T)item).Deleted;
        }
    }
}
