using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.UI.DocumentManager;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// The base of the editors of documents that move goods between stores: the stores' departments are the document's too.
    /// </summary>
    public abstract class StoreDocumentEditor : BaseDocumentEditor
    {
        protected StoreDocumentEditor(DocumentType documentType) : base(documentType)
        {
        }

        /// <summary>
        /// The stores chosen on the document.
        /// </summary>
        protected abstract IList<Store> GetStores();

        protected override List<DepartmentEntity> GetDepartments()
        {
            var departments = base.GetDepartments();
            departments.AddRange(GetStores().AssignedDepartments().Where(department => !departments.Contains(department)));
            return departments;
        }
    }
}
