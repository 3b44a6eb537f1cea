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

            foreach (var departmentElement in root.Elements("Departments").Elements("Department"))
            {
                var department = new DepartmentEntity(Id(departmentElement), (string)departmentElement.Attribute("Name"));
                entities.Add(department);
                entities.AddRange(departmentElement.Elements("Store")
                    .Select(element => new Store(Id(element), (string)element.Attribute("Name"), department)));
            }

            User currentUser = null;
            foreach (var element in root.Elements("Users").Elements("User"))
            {
                var permissions = ((string)element.Attribute("Permissions") ?? string.Empty)
                    .Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                var user = new User(Id(element), (string)element.Attribute("Name"), (bool?)element.Attribute("SystemAdministrator") ?? false, permissions);
                entities.Add(user);
                if ((bool?)element.Attribute("Current") ?? false)
                {
                    currentUser = user;
                }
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
                if (element.Attribute("CostPrice") != null)
                {
                    costPrices.Add(product, Decimal(element, "CostPrice"));
                }
                products.Add(product.Num, product);
                entities.Add(product);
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

            var settingsElement = root.Element("Settings");
            var closedPeriodDate = (string)settingsElement.Attribute("ClosedPeriodDate");
            var settings = new BackOfficeSettings(
                TimeSpan.Parse((string)settingsElement.Attribute("DayStart"), CultureInfo.InvariantCulture),
                closedPeriodDate == null ? (DateTime?)null : Date(closedPeriodDate),
                (string)settingsElement.Attribute("Currency"));

            return new ServerState(entities, currentUser, settings, costPrices);
        }

        private static Guid Id(XElement element)
        {
            return new Guid((string)element.Attribute("Id"));
        }

        private static decimal Decimal(XElement element, string attributeName)
        {
            return decimal.Parse((string)element.Attribute(attributeName), NumberStyles.Number, CultureInfo.InvariantCulture);
        }

        private static DateTime Date(string text)
        {
            return DateTime.ParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture);
        }
    }
}
