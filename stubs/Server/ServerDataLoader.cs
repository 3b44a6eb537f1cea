// Stand-in for the back-office server: reads its starting data from ServerData.xml.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Brarovo.Data;

namespace Brarovo.Server
{
    /// <summary>
    /// Builds the server's state from the data file.
    /// </summary>
    internal static class ServerDataLoader
    {
        public static ServerState Load(string path)
        {
            var root = XDocument.Load(path).Root;
            var entities = new List<PersistedEntity>();

            var units = root.Elements("Units").Elements("Unit")
                .Select(element => new MeasureUnit(Id(element), (string)element.Attribute("Name")))
                .ToDictionary(unit => unit.NameLocal);
            entities.AddRange(units.Values);

            var placeTypes = root.Elements("CookingPlaceTypes").Elements("CookingPlaceType")
                .Select(element => new CookingPlaceType(Id(element), (string)element.Attribute("Name")))
                .ToDictionary(placeType => placeType.NameLocal);
            entities.AddRange(placeTypes.Values);

            var ediSystems = root.Elements("EdiSystems").Elements("EdiSystem")
                .Select(element => new EdiSystem(Id(element), (string)element.Attribute("Name"), (EdiSystemType)Enum.Parse(typeof(EdiSystemType), (string)element.Attribute("Type"))))
                .ToDictionary(system => system.NameLocal);
            entities.AddRange(ediSystems.Values);

            var jurPersons = root.Elements("JurPersons").Elements("JurPerson")
                .Select(element => new JurPerson(Id(element), (string)element.Attribute("Name")) { Gln = (string)element.Attribute("Gln") })
                .ToDictionary(jurPerson => jurPerson.Name);
            entities.AddRange(jurPersons.Values);

            User currentUser = null;
            var users = new Dictionary<string, User>();
            foreach (var element in root.Elements("Users").Elements("User"))
            {
                var user = new User(Id(element), (string)element.Attribute("Name"), (bool?)element.Attribute("SystemAdministrator") ?? false, List(element, "Permissions"))
                {
                    RepresentsFranchiseConnectionGroup = (bool?)element.Attribute("Franchise") ?? false,
                    UserType = (UserType)Enum.Parse(typeof(UserType), (string)element.Attribute("Type") ?? "EMPLOYEE"),
                    Gln = (string)element.Attribute("Gln"),
                    EdiSystem = element.Attribute("EdiSystem") == null ? null : ediSystems[(string)element.Attribute("EdiSystem")]
                };
                foreach (var code in List(element, "ResponsiblePermissions"))
                {
                    user.ResponsiblePermissionCodes.Add(code);
                }
                users.Add(user.NameLocal, user);
                entities.Add(user);
                if ((bool?)element.Attribute("Current") ?? false)
                {
                    currentUser = user;
                }
            }

            var departments = new Dictionary<string, DepartmentEntity>();
            var stores = new Dictionary<string, Store>();
            foreach (var departmentElement in root.Elements("Departments").Elements("Department"))
            {
                var department = new DepartmentEntity(Id(departmentElement), (string)departmentElement.Attribute("Name"))
                {
                    Gln = (string)departmentElement.Attribute("Gln"),
                    JurPerson = departmentElement.Attribute("JurPerson") == null ? null : jurPersons[(string)departmentElement.Attribute("JurPerson")]
                };
                departments.Add(department.NameLocal, department);
                entities.Add(department);
                foreach (var element in departmentElement.Elements("Store"))
                {
                    var store = new Store(Id(element), (string)element.Attribute("Name"), department) { Code = (string)element.Attribute("Code"), Gln = (string)element.Attribute("Gln") };
                    store.ResponsibleUsers.AddRange(List(element, "Responsible").Select(name => users[name]));
                    stores.Add(store.NameLocal, store);
                    entities.Add(store);
                }
            }

            var categories = root.Elements("ProductCategories").Elements("ProductCategory")
                .Select(element => new ProductCategory(Id(element), (string)element.Attribute("Name")))
                .ToDictionary(category => category.NameLocal);
            entities.AddRange(categories.Values);

            var groups = new Dictionary<string, ProductGroup>();
            foreach (var element in root.Elements("ProductGroups").Elements("ProductGroup"))
            {
                var parentName = (string)element.Attribute("Parent");
                var group = new ProductGroup(Id(element), (string)element.Attribute("Name"), parentName == null ? null : groups[parentName]);
                groups.Add(group.NameLocal, group);
                entities.Add(group);
            }

            var products = new Dictionary<string, Product>();
            var costPrices = new Dictionary<Product, decimal>();
            foreach (var element in root.Elements("Products").Elements("Product"))
            {
                var typeName = (string)element.Attribute("Type");
                var product = new Product(
                    Id(element),
                    (string)element.Attribute("Name"),
                    (string)element.Attribute("Num"),
                    ProductType.VALUES.Single(type => type.Name == typeName),
                    units[(string)element.Attribute("Unit")]);
                product.UnitWeight = Decimal(element, "UnitWeight");
                var placeTypeName = (string)element.Attribute("CookingPlace");
                if (placeTypeName != null)
                {
                    product.PlaceType = placeTypes[placeTypeName];
                }
                var categoryName = (string)element.Attribute("Category");
                product.Category = categoryName == null ? null : categories[categoryName];
                var groupName = (string)element.Attribute("Group");
                product.Group = groupName == null ? null : groups[groupName];
                product.Departments.AddRange(List(element, "Departments").Select(name => departments[name]));
                if (element.Attribute("CostPrice") != null)
                {
                    costPrices.Add(product, Decimal(element, "CostPrice"));
                }
                product.Containers.AddRange(element.Elements("Container")
                    .Select(container => new Container(Id(container), (string)container.Attribute("Name"), Decimal(container, "Count"))));
                products.Add(product.Num, product);
                entities.Add(product);
                entities.AddRange(product.Containers);
            }

            foreach (var element in root.Elements("AssemblyCharts").Elements("AssemblyChart"))
            {
                var dateTo = (string)element.Attribute("DateTo");
                var chart = new AssemblyChart(
                    Id(element),
                    products[(string)element.Attribute("Product")],
                    Decimal(element, "AssembledAmount"),
                    Date((string)element.Attribute("DateFrom")),
                    dateTo == null ? (DateTime?)null : Date(dateTo));
                chart.Items.AddRange(element.Elements("Item")
                    .Select(item => new AssemblyChartItem(products[(string)item.Attribute("Product")], Decimal(item, "Amount"))));
                entities.Add(chart);
            }

            foreach (var element in root.Elements("PreparedRegisterCaches").Elements("PreparedRegisterCache"))
            {
                var cache = new PreparedRegisterCache(Id(element));
                foreach (var entry in element.Elements("Entry"))
                {
                    cache.WorkshopChangeMap.Add(
                        products[(string)entry.Attribute("Product")],
                        new PreparedRegisterCacheItem((string)entry.Attribute("Session"), (string)entry.Attribute("Workshop")));
                }
                entities.Add(cache);
            }

            foreach (var element in root.Elements("ProductionOrderBlanks").Elements("Blank"))
            {
                var dateEnd = (string)element.Attribute("DateEnd");
                var blank = new ProductionOrderBlank(Id(element), Date((string)element.Attribute("DateStart")), dateEnd == null ? DateTimeServerConstants.MaxDate : Date(dateEnd))
                {
                    BlankName = (string)element.Attribute("Name"),
                    Comment = (string)element.Attribute("Comment"),
                    Deleted = (bool?)element.Attribute("Deleted") ?? false,
                    IsFranchiseReplica = (bool?)element.Attribute("FranchiseReplica") ?? false,
                    UserCreatedBlank = users[(string)element.Attribute("UserCreated")],
                    UserChangedBlank = users[(string)element.Attribute("UserChanged")],
                    DateChanged = Date((string)element.Attribute("DateChanged")),
                    OrderLimitTime = Limit(element, "Limit"),
                    OrderEndTime = Limit(element, "End")
                };
                var departmentName = (string)element.Attribute("Department");
                blank.Department = departmentName == null ? null : departments[departmentName];
                var supplierName = (string)element.Attribute("Supplier");
                blank.Supplier = supplierName == null ? null : users[supplierName];
                foreach (var tabElement in element.Elements("Tab"))
                {
                    var tab = new ProductionOrderBlankTab((string)tabElement.Attribute("Name"), stores[(string)tabElement.Attribute("Store")], blank.BlankTabs.Count);
                    foreach (var itemElement in tabElement.Elements("Item"))
                    {
                        var product = products[(string)itemElement.Attribute("Product")];
                        var item = new ProductionOrderBlankItem(product)
                        {
                            Id = Guid.NewGuid(),
                            Container = product.Containers.SingleOrDefault(container => container.Name == (string)itemElement.Attribute("Container")),
                            Comment = (string)itemElement.Attribute("Comment")
                        };
                        foreach (var storeName in List(itemElement, "ExcludedStores"))
                        {
                            item.ExcludedStores.Add(stores[storeName]);
                        }
                        tab.BlankItems.Add(item);
                    }
                    blank.BlankTabs.Add(tab);
                }
                entities.Add(blank);
            }

            foreach (var element in root.Elements("PriceLists").Elements())
            {
                var dateTo = (string)element.Attribute("DateTo");
                var supplierName = (string)element.Attribute("Supplier");
                var items = element.Elements("Item").Select(item => new
                {
                    Product = products[(string)item.Attribute("Product")],
                    SupplierProduct = (string)item.Attribute("SupplierProduct"),
                    Container = (string)item.Attribute("Container"),
                    Price = Decimal(item, "Price"),
                    Vat = item.Attribute("Vat") == null ? 0m : Decimal(item, "Vat")
                }).Select(item => new
                {
                    item.Product,
                    item.SupplierProduct,
                    ContainerId = item.Container == null ? Guid.Empty : item.Product.Containers.Single(container => container.Name == item.Container).Id,
                    item.Price,
                    item.Vat
                }).ToList();
                if (supplierName != null)
                {
                    var priceList = new SupplierPriceList(Id(element), users[supplierName], Date((string)element.Attribute("DateFrom")), dateTo == null ? (DateTime?)null : Date(dateTo));
                    priceList.Items.AddRange(items.Select(item => new SupplierPriceListItem(item.Product, item.SupplierProduct == null ? null : products[item.SupplierProduct], item.ContainerId, item.Price) { VatPercent = item.Vat }));
                    entities.Add(priceList);
                }
                else
                {
                    var priceList = new IndependentPriceList(Id(element), Date((string)element.Attribute("DateFrom")), dateTo == null ? (DateTime?)null : Date(dateTo));
                    priceList.Items.AddRange(items.Select(item => new IndependentPriceListItem(item.Product, item.ContainerId, item.Price) { VatPercent = item.Vat }));
                    entities.Add(priceList);
                }
            }

            entities.AddRange(root.Elements("Certificates").Elements("Certificate").Select(element =>
                new Certificate(Id(element), new LocalizableValue((string)element.Attribute("Series")), (string)element.Attribute("Number"), (string)element.Attribute("VetName"))
                {
                    Type = (bool)element.Attribute("Type"),
                    Date = Date((string)element.Attribute("Date")),
                    Deleted = (bool?)element.Attribute("Deleted") ?? false
                }));

            var settingsElement = root.Element("Settings");
            var closedPeriodDate = (string)settingsElement.Attribute("ClosedPeriodDate");
            var settings = new BackOfficeSettings(
                TimeSpan.Parse((string)settingsElement.Attribute("DayStart"), CultureInfo.InvariantCulture),
                closedPeriodDate == null ? (DateTime?)null : Date(closedPeriodDate),
                (string)settingsElement.Attribute("Currency"))
            {
                IsChain = (bool?)settingsElement.Attribute("IsChain") ?? false,
                IsReplicationConfigured = (bool?)settingsElement.Attribute("IsReplicationConfigured") ?? false
            };
            settings.Corporation.Gln = (string)settingsElement.Attribute("Gln");
            settings.Corporation.DeleteZeroProductionOrderItems = (bool?)settingsElement.Attribute("DeleteZeroProductionOrderItems") ?? false;
            settings.Corporation.VatAccounting = (VatAccounting)Enum.Parse(typeof(VatAccounting), (string)settingsElement.Attribute("VatAccounting") ?? "VAT_INCLUDED_IN_PRICE");

            var state = new ServerState(entities, currentUser, settings, costPrices);
            foreach (var element in root.Elements("MaximumLevels").Elements("Level"))
            {
                state.MaximumLevels.Add(Tuple.Create(stores[(string)element.Attribute("Store")], products[(string)element.Attribute("Product")]), Decimal(element, "Amount"));
            }
            state.Consumptions.AddRange(root.Elements("Consumptions").Elements("Consumption").Select(element => new ProductConsumption(
                stores[(string)element.Attribute("Store")],
                products[(string)element.Attribute("Product")],
                Date((string)element.Attribute("Date")),
                Decimal(element, "Amount"),
                (bool?)element.Attribute("Banquet") ?? false)));
            foreach (var element in root.Elements("StoreBalances").Elements("Balance"))
            {
                var product = products[(string)element.Attribute("Product")];
                var amount = Decimal(element, "Amount");
                var date = Date((string)element.Attribute("Date"));
                state.Transactions.Add(new StoreTransaction(Guid.Empty, DocumentType.INCOMING_INVOICE, "Opening", date, stores[(string)element.Attribute("Store")], product, amount, amount * state.CostPrice(product, date)));
            }
            return state;
        }

        private static Guid Id(XElement element)
        {
            return new Guid((string)element.Attribute("Id"));
        }

        private static decimal Decimal(XElement element, string attributeName)
        {
            return decimal.Parse((string)element.Attribute(attributeName), NumberStyles.Number, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The attribute's names or codes, separated by commas.
        /// </summary>
        private static IEnumerable<string> List(XElement element, string attributeName)
        {
            return ((string)element.Attribute(attributeName) ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(text => text.Trim());
        }

        /// <summary>
        /// An order time limit given as prefixDays and prefixTime (hh:mm) attributes; null without them.
        /// </summary>
        private static OrderTimeLimit Limit(XElement element, string prefix)
        {
            var time = (string)element.Attribute(prefix + "Time");
            return time == null ? null : new OrderTimeLimit(new DateTime().Add(TimeSpan.Parse(time, CultureInfo.InvariantCulture)), (int)element.Attribute(prefix + "Days"));
        }

        private static DateTime Date(string text)
        {
            return DateTime.ParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture);
        }
    }
}
