using System;
using System.Collections.Generic;
using Brarovo.Data;
using Brarovo.UI.Common.Controls.Completion;
using Brarovo.UI.Sales;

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
        /// The suppliers (not deleted unless includeDeleted), with the own warehouses and the employees when asked.
        /// </summary>
        public EntityCompletionModel<User> CreateSupplier(bool includeDeleted, bool includeInWarehouse, bool includeEmployees)
        {
            var model = new EntityCompletionModel<User>();
            model.AddHardFilter(string.Empty, user => (includeDeleted || !user.Deleted)
                && (user.UserType == UserType.SUPPLIER || (includeInWarehouse && user.UserType == UserType.IN_WAREHOUSE)
                    || (includeEmployees && user.UserType == UserType.EMPLOYEE)));
            return model;
        }

        /// <summary>
        /// The suppliers' products (outer products), by name.
        /// </summary>
        public ProductCompletionModel CreateOuterProducts()
        {
            var model = new ProductCompletionModel();
            model.AddHardFilter(string.Empty, product => product.Type == ProductType.OUTER);
            return model;
        }

        /// <summary>
        /// The suppliers' products, by code.
        /// </summary>
        public ProductCompletionModel CreateOuterProductWithCode()
        {
            var model = CreateOuterProducts();
            model.ByArticle = true;
            return model;
        }

        /// <summary>
        /// The stores.
        /// </summary>
        public ICompletionDataModel CreateAnyStore()
        {
            return new EntityCompletionModel<Store>();
        }

        /// <summary>
        /// The franchise partners (the users that represent a franchise connection group), whose outer entities
        /// are of the types given.
        /// </summary>
        public ICompletionDataModel CreateFranchiseSupplier(IEnumerable<Type> outerEntityTypes)
        {
            return new FranchiseSupplierCompletionModel();
        }

        /// <summary>
        /// The items of the models given, in one list.
        /// </summary>
        public ICompletionDataModel CreateCombinedCompletionDataModel<T>(params ICompletionDataModel[] models) where T : class
        {
            return new CombinedCompletionDataModel<T>(models);
        }

        /// <summary>
        /// The counteragents (users: employees, suppliers, the own warehouses) and the additional ones given.
        /// </summary>
        public UserCompletionModel CreateAnyCounteragent(bool includeDeleted, IEnumerable<User> additionalEntities)
        {
            var model = new UserCompletionModel(additionalEntities);
            if (!includeDeleted)
            {
                model.AddHardFilter(string.Empty, user => !user.Deleted);
            }
            return model;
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
