/*
 * Gives the data layer one static way to reach the server's services. Each property passes
 * straight through to the property of the same name on BackOfficeServer, on every read. Nothing is
 * cached or held here, so a caller gets whatever instance BackOfficeServer returns at that moment.
 */
using Brarovo.Data.Web;
using Brarovo.Server;

namespace Brarovo.Data
{
    /// <summary>
    /// The clients of the server's services. The server here is the in-process stand-in (stubs/Server).
    /// </summary>
    public static class ServiceClientFactory
    {
        /// <summary>
        /// Each getter is typed by the service interface, so code using this class depends only on
        /// the contract, and BackOfficeServer decides which object backs it.
        /// </summary>
        public static IEntitiesService EntitiesService
        {
            get { return BackOfficeServer.EntitiesService; }
        }

        public static IDocumentService DocumentService
        {
            get { return BackOfficeServer.DocumentService; }
        }

        public static IPreparedRegisterService PreparedRegisterService
        {
            get { return BackOfficeServer.PreparedRegisterService; }
        }

        public static IProductionService ProductionService
        {
            get { return BackOfficeServer.ProductionService; }
        }

        public static IProductsAssemblyChartService ProductsAssemblyChartService
        {
            get { return BackOfficeServer.ProductsAssemblyChartService; }
        }

        public static IProductionOrderBlankService ProductionOrderBlankService
        {
            get { return BackOfficeServer.ProductionOrderBlankService; }
        }

        public static IStoreService StoreService
        {
            get { return BackOfficeServer.StoreService; }
        }

        public static IStoreReplenishmentService StoreReplenishmentService
        {
            get { return BackOfficeServer.StoreReplenishmentService; }
        }

        public static ISettingsService SettingsService
        {
            get { return BackOfficeServer.SettingsService; }
        }

        public static ILicenseService LicenseService
        {
            get { return BackOfficeServer.LicenseService; }
        }

        public static IEdiService EdiService
        {
            get { return BackOfficeServer.EdiService; }
        }

        /// <summary>
        /// To add a service, add a property here that forwards to a matching property on
        /// BackOfficeServer.
        /// </summary>
        public static IConsolidatedOrderService ConsolidatedOrderService
        {
            get { return BackOfficeServer.ConsolidatedOrderService; }
        }
    }
}
