using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Common.Common.PriceLists;

namespace Brarovo.Data
{
    /// <summary>
    /// A row of an external order: a product ordered in packages of a container, at a price of one package; the
    /// supplier gets the amount and price in the row's EDI unit. The confirmed fields hold the supplier's answer.
    /// </summary>
    public class EdiOrderItem
    {
        /// <summary>
        /// The EDI unit of packages (places); the other units count main units.
        /// </summary>
        public const string PackageEdiUnit = "PCE";

        /// <summary>
        /// Maps a product's main unit name to its EDI unit. A main unit not listed here goes as
        /// packages.
        /// </summary>
        private static readonly Dictionary<string, string> EdiUnitsByMainUnit = new Dictionary<string, string>
        {
            { "kg", "KGM" },
            { "l", "LTR" },
            { "pcs", PackageEdiUnit }
        };

        private Container container;
        private decimal amount;
        private decimal? orderedPriceWithVat;

        /// <summary>
        /// A new row holds one main unit per package and is not confirmed. The container, amount
        /// and prices are set afterwards.
        /// </summary>
        public EdiOrderItem(EdiOrderDocument ediOrder, int num)
        {
            EdiOrder = ediOrder;
            Num = num;
            OnePlaceAmount = 1m;
            Status = EdiOrderItemStatus.NotConfirmed;
        }

        public static IEnumerable<string> ValidEdiAmountUnits
        {
            get { return new[] { PackageEdiUnit, "KGM", "LTR" }; }
        }

        public EdiOrderDocument EdiOrder { get; set; }

        public int Num { get; set; }

        public Product Product { get; set; }

        /// <summary>
        /// The product, as the code column edits it.
        /// </summary>
        public Product ProductCode
        {
            get { return Product; }
            set { Product = value; }
        }

        public Product SupplierProduct { get; set; }

        /// <summary>
        /// The supplier the row is ordered from (the order's).
        /// </summary>
        public User Supplier { get; set; }

        public Container Container
        {
            get { return container; }
            set
            {
                container = value;
                ContainerId = value == null ? (Guid?)null : value.Id;
                // OnePlaceAmount must be set before the recalculations below, because they all
                // read it. With no container a package holds one main unit.
                OnePlaceAmount = value == null ? 1m : value.Count;
                // Both EDI prices are worked out before the sums. Example: a package price of 60
                // and a container of 6 give 10 per KGM.
                RecalculatePriceEdi(true);
                RecalculatePriceEdi(false);
                RecalculateAmountAndSum();
            }
        }

        public Guid? ContainerId { get; private set; }

        /// <summary>
        /// The main units in one package.
        /// </summary>
        public decimal OnePlaceAmount { get; set; }

        /// <summary>
        /// The container the row was stored with is gone or holds another amount now.
        /// </summary>
        public bool IsContainerCapacityIncorrect
        {
            // OnePlaceAmount has a public setter, so it can differ from the container's Count
            // after the container is set. An id without a container also counts as incorrect.
            get { return ContainerId.HasValue && ContainerId != Guid.Empty && (Container == null || Container.Count != OnePlaceAmount); }
        }

        public EdiOrderItemStatus Status { get; set; }

        public string Comment { get; set; }

        public decimal? StoreBalance { get; set; }

        public decimal VatPercent { get; set; }

        #region Ordered

        /// <summary>
        /// The ordered amount, in packages.
        /// </summary>
        public decimal Amount
        {
            get { return amount; }
            set
            {
                amount = value;
                // A new amount changes only the amount in main units and the sums. The EDI prices
                // do not depend on the amount.
                RecalculateAmountAndSum();
            }
        }

        public decimal OrderedAmountInPacking
        {
            get { return Amount; }
            set { Amount = value; }
        }

        /// <summary>
        /// The ordered amount, in main units.
        /// </summary>
        public decimal OrderedAmountInInternalMeasureUnit
        {
            get { return Amount * OnePlaceAmount; }
            // A zero package size gives zero packages rather than a division by zero. Example: 12
            // kg with 6 kg per package gives 2 packages.
            set { Amount = OnePlaceAmount == 0 ? 0 : value / OnePlaceAmount; }
        }

        public decimal? AmountInPrimaryUnits { get; set; }

        public string EdiAmountUnit { get; set; }

        /// <summary>
        /// The price of one package with VAT.
        /// </summary>
        public decimal? OrderedPriceWithVat
        {
            get { return orderedPriceWithVat; }
            set
            {
                orderedPriceWithVat = value;
                // Every price derived from the package price is worked out again here, so only
                // OrderedPriceWithVat is stored.
                RecalculatePriceEdi(true);
                RecalculatePriceEdi(false);
                RecalculateAmountAndSum();
            }
        }

        public decimal? OrderedPriceWithoutVat
        {
            get { return WithoutVat(OrderedPriceWithVat); }
            // The conversion uses the current VatPercent, so set VatPercent first. Example: 100
            // without VAT at 20% gives 120 with VAT.
            set { OrderedPriceWithVat = value == null ? (decimal?)null : value.Value * (1 + VatPercent / 100); }
        }

        /// <summary>
        /// The price of one EDI unit without VAT, as sent.
        /// </summary>
        public decimal? Price { get; set; }

        public decimal? PriceWithVAT { get; set; }

        public decimal? Sum { get; set; }

        public decimal? SumWithVAT { get; set; }

        #endregion

        #region Confirmed

        /// <summary>
        /// The confirmed amount, in packages.
        /// </summary>
        public decimal? ConfirmedAmount { get; set; }

        public decimal? ConfirmedAmountInPrimaryUnits
        {
            get { return ConfirmedAmount * OnePlaceAmount; }
        }

        public decimal? NullableConfirmedAmountInPacking
        {
            get { return ConfirmedAmount; }
        }

        public decimal? NullableConfirmedAmountInInternalMeasureUnit
        {
            get { return ConfirmedAmountInPrimaryUnits; }
        }

        public string ConfirmedEdiAmountUnit { get; set; }

        /// <summary>
        /// The confirmed price of one package with VAT.
        /// </summary>
        public decimal? NullableConfirmedPriceWithVat { get; set; }

        public decimal? NullableConfirmedPriceWithoutVat
        {
            get { return WithoutVat(NullableConfirmedPriceWithVat); }
        }

        public decimal? ConfirmedPriceVAT
        {
            // Passing true divides by the package size unless the confirmed unit counts packages.
            get { return PerEdiUnit(NullableConfirmedPriceWithVat, true); }
        }

        public decimal? ConfirmedPrice
        {
            get { return PerEdiUnit(NullableConfirmedPriceWithoutVat, true); }
        }

        public decimal? ConfirmedSumVAT
        {
            // If either value is null the sum is null.
            get { return NullableConfirmedPriceWithVat * ConfirmedAmount; }
        }

        public decimal? ConfirmedSum
        {
            get { return NullableConfirmedPriceWithoutVat * ConfirmedAmount; }
        }

        public bool IsDifferentAmount
        {
            // A row that is not confirmed is never different.
            get { return ConfirmedAmount.HasValue && ConfirmedAmount.Value != Amount; }
        }

        public bool IsDifferentPrice
        {
            // A confirmed price against an ordered price of null counts as different.
            get { return NullableConfirmedPriceWithVat.HasValue && NullableConfirmedPriceWithVat != OrderedPriceWithVat; }
        }

        public bool IsDifferentMeasureUnit
        {
            // With no confirmed unit the row is not different.
            get { return ConfirmedEdiAmountUnit != null && ConfirmedEdiAmountUnit != EdiAmountUnit; }
        }

        #endregion

        /// <summary>
        /// A row with neither a product nor a supplier's product: the one the grid keeps for typing.
        /// </summary>
        public bool IsEmptyRecord
        {
            get { return Product == null && SupplierProduct == null; }
        }

        /// <summary>
        /// Whether the (confirmed) EDI unit counts packages, so the EDI amount is the amount in packages.
        /// </summary>
        public bool IsAmountEqualsAmountInPacking(bool confirmed)
        {
            var unit = confirmed ? ConfirmedEdiAmountUnit : EdiAmountUnit;
            // With one main unit per package, both amounts are the same whatever the unit.
            return unit == PackageEdiUnit || OnePlaceAmount == 1m;
        }

        public IEnumerable<Container> GetContainers()
        {
            return Product == null ? Enumerable.Empty<Container>() : Product.Containers;
        }

        public void ClearConfirmedFields()
        {
            ConfirmedAmount = null;
            ConfirmedEdiAmountUnit = null;
            NullableConfirmedPriceWithVat = null;
            Status = EdiOrderItemStatus.NotConfirmed;
        }

        /// <summary>
        /// Packages go as packages, the rest in the main unit's EDI unit.
        /// </summary>
        public void UpdateEdiAmountUnitByContainer()
        {
            string unit;
            // Any non-empty container sends packages. So does a row without a product, or one
            // whose main unit is not mapped. Product.MainUnit must be set whenever Product is.
            EdiAmountUnit = !Container.IsNullOrEmpty(Container) || Product == null || !EdiUnitsByMainUnit.TryGetValue(Product.MainUnit.NameLocal, out unit)
                ? PackageEdiUnit
                : unit;
        }

        /// <summary>
        /// The EDI price (with or without VAT) from the price of one package, for the row's EDI unit.
        /// </summary>
        public void RecalculatePriceEdi(bool withVat)
        {
            if (withVat)
            {
                PriceWithVAT = PerEdiUnit(OrderedPriceWithVat, false);
            }
            else
            {
                Price = PerEdiUnit(OrderedPriceWithoutVat, false);
            }
        }

        public void RecalculateAmountAndSum()
        {
            // A null price gives null sums, through lifted decimal arithmetic.
            AmountInPrimaryUnits = Amount * OnePlaceAmount;
            SumWithVAT = OrderedPriceWithVat * Amount;
            Sum = OrderedPriceWithoutVat * Amount;
        }

        /// <summary>
        /// Takes the supplier's product that the price list gives for the row's product (among the rows that pass
        /// the filter); none without a price list or such a row.
        /// </summary>
        public void UpdateSupplierProduct(SupplierPriceList priceList, Func<SupplierPriceListItem, bool> filter)
        {
            if (Product == null)
            {
                return;
            }
            // The first not-deleted matching row wins. A null price list or no match clears
            // SupplierProduct. A row without a product keeps its value.
            var item = priceList == null ? null : priceList.AllNotDeletedItems().FirstOrDefault(priceItem => Equals(priceItem.NativeProduct, Product) && filter(priceItem));
            SupplierProduct = item == null ? null : item.SupplierProduct;
        }

        /// <summary>
        /// Takes the own product and container that the price list gives for the row's supplier's product.
        /// </summary>
        public void SetProductBySupplierProduct(SupplierPriceList priceList)
        {
            var item = priceList == null ? null : priceList.AllNotDeletedItems().FirstOrDefault(priceItem => Equals(priceItem.SupplierProduct, SupplierProduct));
            if (item == null)
            {
                return;
            }
            Product = item.NativeProduct;
            // The Container setter works out the prices again from the current package price.
            Container = item.Container;
            // The unit depends on the container, so it is chosen only after the container is set.
            UpdateEdiAmountUnitByContainer();
        }

        /// <summary>
        /// Takes the price of the row's product and container from the supplier's price list, else from the
        /// independent one; with onlyZeroPrices only a row without a price takes it.
        /// </summary>
        public void UpdatePriceByPriceList(SupplierPriceList supplierPriceList, IndependentPriceList independentPriceList, bool onlyZeroPrices = false)
        {
            // With onlyZeroPrices a null price counts as zero, so the row still takes a price.
            if (Product == null || (onlyZeroPrices && OrderedPriceWithVat.GetValueOrDefault() != 0))
            {
                return;
            }
            // A row without a container looks for price rows that have Guid.Empty.
            var containerId = ContainerId ?? Guid.Empty;
            // The supplier's list comes first, and a chosen supplier's product must match too. The
            // independent list is used only when the supplier's list gives nothing.
            var item = (AbstractIncomingPriceListItem)(supplierPriceList == null ? null : supplierPriceList.AllNotDeletedItems()
                           .FirstOrDefault(priceItem => priceItem.IsFor(Product, containerId) && (SupplierProduct == null || Equals(priceItem.SupplierProduct, SupplierProduct))))
                       ?? (independentPriceList == null ? null : independentPriceList.AllNotDeletedItems()
                           .FirstOrDefault(priceItem => priceItem.IsFor(Product, containerId)));
            if (item == null)
            {
                return;
            }
            // VatPercent goes first, because the price setter derives the prices without VAT from
            // it.
            VatPercent = item.VatPercent;
            OrderedPriceWithVat = item.Price;
        }

        private decimal? WithoutVat(decimal? priceWithVat)
        {
            // Example: 120 at 20% gives 100. Null stays null.
            return priceWithVat / (1 + VatPercent / 100);
        }

        /// <summary>
        /// A package's price for one (confirmed) EDI unit.
        /// </summary>
        private decimal? PerEdiUnit(decimal? packagePrice, bool confirmed)
        {
            // A zero package size leaves the package price as it is instead of dividing.
            return IsAmountEqualsAmountInPacking(confirmed) || OnePlaceAmount == 0 ? packagePrice : packagePrice / OnePlaceAmount;
        }
    }
}
