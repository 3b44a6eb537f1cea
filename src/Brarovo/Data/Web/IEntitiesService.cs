using System.Collections.Generic;

namespace Brarovo.Data.Web
{
    /// <summary>
    /// The server's entities (departments, stores, users, products, units, charts, certificates...) and the signed-in user.
    /// </summary>
    public interface IEntitiesService
    {
        CallOperator<List<PersistedEntity>> GetAllEntities();

        CallOperator<User> GetCurrentUser();

        /// <summary>
        /// Stores the certificates, new or changed, as they are sent.
        /// </summary>
        CallOperator<bool> SaveCertificates(List<Certificate> certificates);
    }
}
