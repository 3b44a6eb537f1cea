// Stand-in for the back-office server: its entities (copies of the order blanks and certificates, which the server
// stores whole) and the signed-in user.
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
                .Select(entity => entity is ProductionOrderBlank blank ? blank.DeepClone(blank.Id) : entity is Certificate certificate ? certificate.Clone() : entity)
                .ToList());
        }

        public CallOperator<User> GetCurrentUser()
        {
            return BackOfficeServer.Call(state => state.CurrentUser);
        }

        public CallOperator<bool> SaveCertificates(List<Certificate> certificates)
        {
            return BackOfficeServer.Call(state =>
            {
                foreach (var certificate in certificates)
                {
                    state.Entities.RemoveAll(entity => entity.Id == certificate.Id);
                    state.Entities.Add(certificate.Clone());
                }
                return true;
            });
        }
    }
}
