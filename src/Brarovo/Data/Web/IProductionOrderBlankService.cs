using Brarovo.Framework.Data;

namespace Brarovo.Data.Web
{
    /// <summary>
    /// Order blanks: each change is stored and reaches the clients' EntityManager.
    /// </summary>
    public interface IProductionOrderBlankService
    {
        CallOperator<ProductionOrderBlank> CreateProductionOrderBlank(ByValue<ProductionOrderBlank> blank);

        CallOperator<ProductionOrderBlank> UpdateProductionOrderBlank(ByValue<ProductionOrderBlank> blank);

        /// <summary>
        /// Marks the blank deleted.
        /// </summary>
        CallOperator<ProductionOrderBlank> DeleteProductionOrderBlank(ProductionOrderBlank blank);
    }
}
