// Stand-in for the back-office server: its entities and the signed-in user.
using System.Collections.Generic;
using Brarovo.Data;
using Brarovo.Data.Web;

namespace Brarovo.Server
{
    internal class EntitiesServiceStandIn : IEntitiesService
    {
        public CallOperator<List<PersistedEntity>> GetAllEntities()
        {
            return BackOfficeServer.Call(state => new List<PersistedEntity>(state.Entities));
        }

        public CallOperator<User> GetCurrentUser()
        {
            return BackOfficeServer.Call(state => state.CurrentUser);
        }
    }
}
