using System;
using System.Collections.Generic;

namespace Brarovo.Data.Web
{
    /// <summary>
    /// Prepared registers built by the server.
    /// </summary>
    public interface IPreparedRegisterService
    {
        /// <summary>
        /// A new register of the semi-finished products that the ordered products need through the assembly charts
        /// valid on the date.
        /// </summary>
        CallOperator<PreparedRegisterDocument> CreatePreparedRegisterDocument(DateTime date, DepartmentEntity department, Dictionary<Product, decimal> orderMap);

        /// <summary>
        /// New registers, one per department, of the semi-finished products that the stored documents' rows need.
        /// </summary>
        CallOperator<ICollection<PreparedRegisterDocument>> CreatePreparedRegisterForDocuments(List<Guid> documentIds, DateTime date);

        /// <summary>
        /// A new internal transfer of the ingredients of the stored register's rows from its ingredients store from
        /// to its ingredients store to.
        /// </summary>
        CallOperator<InternalTransfer> CreateInternalTransfer(Guid preparedRegisterId, List<Guid> itemIds);
    }
}
