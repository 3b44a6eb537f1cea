using System.Linq;
using Brarovo.Common;
using Brarovo.Data;

namespace Brarovo.UI.Common.Helpers
{
    public static class DocumentUtil
    {
        /// <summary>
        /// The GLN that a store orders under: its own, else its department's, its legal entity's, the corporation's.
        /// </summary>
        public static string GetStoreGln(Store store)
        {
            var department = store.DepartmentEntity;
            var jurPerson = department == null ? null : department.GetJurPerson();
            return new[] { store.Gln, department == null ? null : department.Gln, jurPerson == null ? null : jurPerson.Gln, CompanySetup.Corporation.Gln }
                .FirstOrDefault(gln => !string.IsNullOrEmpty(gln));
        }
    }
}
