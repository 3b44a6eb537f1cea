// Stand-in for the back-office server: the services that ServiceClientFactory hands out, run in process on the
// data of ServerData.xml (loaded at the first call, again at Reset).
using System;
using System.IO;
using Brarovo.Data;
using Brarovo.Data.Web;
using Brarovo.Framework.Data;

namespace Brarovo.Server
{
    /// <summary>
    /// The server stand-in: its state and its services.
    /// </summary>
    public static class BackOfficeServer
    {
        private static readonly object syncRoot = new object();
        private static ServerState state;

        public static readonly IEntitiesService EntitiesService = new EntitiesServiceStandIn();
        public static readonly IDocumentService DocumentService = new DocumentServiceStandIn();
        public static readonly IPreparedRegisterService PreparedRegisterService = new PreparedRegisterServiceStandIn();
        public static readonly IProductionService ProductionService = new ProductionServiceStandIn();
        public static readonly IProductsAssemblyChartService ProductsAssemblyChartService = new ProductsAssemblyChartServiceStandIn();
        public static readonly IProductionOrderBlankService ProductionOrderBlankService = new ProductionOrderBlankServiceStandIn();
        public static readonly IStoreService StoreService = new StoreServiceStandIn();
        public static readonly IStoreReplenishmentService StoreReplenishmentService = new StoreReplenishmentServiceStandIn();
        public static readonly ISettingsService SettingsService = new SettingsServiceStandIn();
        public static readonly ILicenseService LicenseService = new LicenseServiceStandIn();
        public static readonly IEdiService EdiService = new EdiServiceStandIn();
        public static readonly IConsolidatedOrderService ConsolidatedOrderService = new ConsolidatedOrderServiceStandIn();

        /// <summary>
        /// The data file, next to the program (or next to the program's assembly when another program loads it).
        /// </summary>
        public static string DataFilePath
        {
            get
            {
                var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServerData.xml");
                if (File.Exists(path))
                {
                    return path;
                }
                var assemblyPath = new Uri(typeof(BackOfficeServer).Assembly.CodeBase).LocalPath;
                return Path.Combine(Path.GetDirectoryName(assemblyPath), "ServerData.xml");
            }
        }

        /// <summary>
        /// Puts the server back to its data file (documents and transactions gone) and makes the client load the
        /// entities and the signed-in user again.
        /// </summary>
        public static void Reset()
        {
            lock (syncRoot)
            {
                state = null;
            }
            EntityManager.INSTANCE.Invalidate();
            ServerSession.CurrentSession = null;
        }

        /// <summary>
        /// A call that runs on the server's state, one at a time.
        /// </summary>
        internal static CallOperator<T> Call<T>(Func<ServerState, T> operation)
        {
            return new CallOperator<T>(() =>
            {
                lock (syncRoot)
                {
                    if (state == null)
                    {
                        state = ServerDataLoader.Load(DataFilePath);
                    }
                    return operation(state);
                }
            });
        }
    }
}
