// Stand-in for the back-office server: what it holds in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;

namespace Brarovo.Server
{
    /// <summary>
    /// The server's data: the entities and settings of the data file, the stored documents and their transactions.
    /// </summary>
    internal class ServerState
    {
        /// <summary>
        /// The last number handed out for each document type.
        /// </summary>
        private readonly Dictionary<DocumentType, int> handedOutNumbers = new Dictionary<DocumentType, int>();

        public ServerState(List<PersistedEntity> entities, User currentUser, BackOfficeSettings settings, Dictionary<Product, decimal> costPrices)
        {
            Entities = entities;
            CurrentUser = currentUser;
            Settings = settings;
            CostPrices = costPrices;
            Documents = new Dictionary<Guid, AbstractDocument>();
            Transactions = new List<StoreTransaction>();
        }

        public List<PersistedEntity> Entities { get; private set; }

        public User CurrentUser { get; private set; }

        public BackOfficeSettings Settings { get; private set; }

        /// <summary>
        /// The cost prices of goods (one main unit) that the data file gives.
        /// </summary>
        public Dictionary<Product, decimal> CostPrices { get; private set; }

        public Dictionary<Guid, AbstractDocument> Documents { get; private set; }

        public List<StoreTransaction> Transactions { get; private set; }

        /// <summary>
        /// The most of each product that each store should hold.
        /// </summary>
        public Dictionary<Tuple<Store, Product>, decimal> MaximumLevels { get; } = new Dictionary<Tuple<Store, Product>, decimal>();

        public List<ProductConsumption> Consumptions { get; } = new List<ProductConsumption>();

        /// <summary>
        /// What the EDI exchange would have sent to the suppliers.
        /// </summary>
        public List<string> EdiMessages { get; } = new List<string>();

        /// <summary>
        /// The ids of the shipment documents made from each production order.
        /// </summary>
        public Dictionary<Guid, List<Guid>> ShipmentDocumentIds { get; } = new Dictionary<Guid, List<Guid>>();

        /// <summary>
        /// The stored shipment documents of the production order.
        /// </summary>
        public List<AbstractDocument> GetShipmentDocuments(Guid productionOrderId)
        {
            List<Guid> ids;
            return ShipmentDocumentIds.TryGetValue(productionOrderId, out ids)
                ? ids.Where(Documents.ContainsKey).Select(id => Documents[id]).ToList()
                : new List<AbstractDocument>();
        }

        /// <summary>
        /// The product's assembly chart valid on the date (the latest one that starts by then); null when none.
        /// </summary>
        public AssemblyChart FindChart(Product product, DateTime date)
        {
            return Entities.OfType<AssemblyChart>()
                .Where(chart => !chart.Deleted && Equals(chart.AssembledProduct, product))
                .Where(chart => chart.DateFrom.Date <= date.Date && (chart.DateTo == null || date.Date < chart.DateTo.Value.Date))
                .OrderByDescending(chart => chart.DateFrom)
                .FirstOrDefault();
        }

        /// <summary>
        /// The cost of one main unit of the product on the date: the goods' price, or through its assembly chart.
        /// </summary>
        public decimal CostPrice(Product product, DateTime date)
        {
            decimal price;
            if (CostPrices.TryGetValue(product, out price))
            {
                return price;
            }
            var chart = FindChart(product, date);
            if (chart == null)
            {
                return 0m;
            }
            return chart.Items.Sum(item => CostPrice(item.Product, date) * item.Amount) / chart.AssembledAmount;
        }

        /// <summary>
        /// The next free number for documents of the type: one more than the largest numeric number stored or handed
        /// out, so that each number is handed out once.
        /// </summary>
        public string NextDocumentNumber(DocumentType documentType)
        {
            int last;
            handedOutNumbers.TryGetValue(documentType, out last);
            foreach (var document in Documents.Values.Where(document => document.DocumentType == documentType))
            {
                int number;
                if (int.TryParse(document.DocumentNumber, out number) && number > last)
                {
                    last = number;
                }
            }
            handedOutNumbers[documentType] = last + 1;
            return (last + 1).ToString();
        }
    }
}
