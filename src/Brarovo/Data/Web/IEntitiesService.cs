using System.Collections.Generic;

namespace Brarovo.Data.Web
{
    /// <summary>
    /// The server's entities (departments, stores, users, products, units, charts...) and the signed-in user.
    /// </summary>
    public interface IEntitiesService
    {
        CallOperator<List<PersistedEntity>> GetAllEntities();

        CallOperator<User> GetCurrentUser();
    }
}
