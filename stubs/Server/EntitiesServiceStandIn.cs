// Stand-in for the back-office server: its entities (copies of the order blanks, which the server stores whole) and
// the signed-in user.
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.Data.Web;

namespace Brarovo.Server
{
    internal class EntitiesServiceStandIn : IEntitiesService
    {
        public CallOperator<List<PersistedEntity>> GetAllEntities()
        {
            return BackOfficeServer.Call(state => state.Entities
                .Select(entity => entity is ProductionOrderBlank blank ? blank.DeepClone(blank.Id) : entity)
                .ToList());
        }

        public CallOperator<User> GetCurrentUser()
        {
            return BackOfficeServer.Call(state => state.CurrentUser);
        }
    }
}
