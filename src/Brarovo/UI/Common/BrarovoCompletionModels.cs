using System;
using Brarovo.Data;
using Brarovo.UI.Common.Controls.Completion;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// Makes the data models of the completion edits.
    /// </summary>
    public class BrarovoCompletionModels
    {
        public static readonly BrarovoCompletionModels INSTANCE = new BrarovoCompletionModels();

        private BrarovoCompletionModels()
        {
        }

        /// <summary>
        /// The products, by name.
        /// </summary>
        public ProductCompletionModel CreateProduct()
        {
            return new ProductCompletionModel();
        }

        /// <summary>
        /// The products, by code.
        /// </summary>
        public ProductCodeCompletionModel CreateProductCode()
        {
            return new ProductCodeCompletionModel();
        }

        /// <summary>
        /// The products that may be ordered (services may not), by name.
        /// </summary>
        public ProductCompletionModel CreateProductionOrderProduct()
        {
            var model = new ProductCompletionModel();
            model.AddHardFilter(string.Empty, product => product.Type != ProductType.SERVICE);
            return model;
        }

        /// <summary>
        /// The products that may be ordered, by code.
        /// </summary>
        public ProductCompletionModel CreateProductionOrderProductArticle()
        {
            var model = CreateProductionOrderProduct();
            model.ByArticle = true;
            return model;
        }

        /// <summary>
        /// The stores of all departments.
        /// </summary>
        public ICompletionDataModel CreateAnyStoreIncludingAll()
        {
            return new EntityCompletionModel<Store>();
        }

        /// <summary>
        /// The stores that pass the filter.
        /// </summary>
        public ICompletionDataModel CreateStoresWithHardFilters(Func<Store, bool> filter)
        {
            var model = new EntityCompletionModel<Store>();
            model.AddHardFilter(string.Empty, filter);
            return model;
        }
    }
}
