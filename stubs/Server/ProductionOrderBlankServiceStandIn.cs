// Stand-in for the back-office server: stores copies of order blanks among its entities and tells the client's
// EntityManager of each change, as the server's entity notifications do.
using System.Linq;
using Brarovo.Data;
using Brarovo.Data.Web;
using Brarovo.Framework.Data;

namespace Brarovo.Server
{
    internal class ProductionOrderBlankServiceStandIn : IProductionOrderBlankService
    {
        public CallOperator<ProductionOrderBlank> CreateProductionOrderBlank(ByValue<ProductionOrderBlank> blank)
        {
            return BackOfficeServer.Call(state => Save(state, blank.Value.DeepClone(blank.Value.Id)));
        }

        public CallOperator<ProductionOrderBlank> UpdateProductionOrderBlank(ByValue<ProductionOrderBlank> blank)
        {
            return BackOfficeServer.Call(state => Save(state, blank.Value.DeepClone(blank.Value.Id)));
        }

        public CallOperator<ProductionOrderBlank> DeleteProductionOrderBlank(ProductionOrderBlank blank)
        {
            return BackOfficeServer.Call(state =>
            {
                var stored = state.Entities.OfType<ProductionOrderBlank>().Single(entity => entity.Id == blank.Id).DeepClone(blank.Id);
                stored.Deleted = true;
                return Save(state, stored);
            });
        }

        private static ProductionOrderBlank Save(ServerState state, ProductionOrderBlank stored)
        {
            state.Entities.RemoveAll(entity => entity.Id == stored.Id);
            state.Entities.Add(stored);
            var sent = stored.DeepClone(stored.Id);
            EntityManager.INSTANCE.Update(sent);
            return sent;
        }
    }
}
