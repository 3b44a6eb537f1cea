/*
 * Chooses one container for each distinct supplier/product pair across the replenishment
 * documents, then writes that choice onto every matching document item. The constructor builds one
 * ReplenishmentContainer per pair from the user's per-product selections and the supplier's
 * price-list containers. DetermineContainers runs an ordered chain of rules on each pair and stops
 * at the first rule that sets a container. It then asks the confirm source to pick a side for any
 * pairs still unresolved, throws if some remain, and copies the results back. ApplyResults must
 * run last because it assumes every pair already has a container.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Brarovo.Common;
using Brarovo.Data;
using Brarovo.Framework.Common;

namespace Brarovo.UI {
	public class ReplenishmentContainerDeterminator {
		private readonly ICollection<DocumentReplenishmentDto> replenishments;
		private readonly IConfirmReplenishmentContainerSource confirmContainerSource;
		private readonly ICollection<ReplenishmentContainer> allItems;

		public ReplenishmentContainerDeterminator(
			ICollection<DocumentReplenishmentDto> replenishments,
			IDictionary<Product, IEnumerable<Container>> containersSelectedByUser,
			Dictionary<User, IDictionary<Product, IEnumerable<Container>>> suppliersContainers,
			IConfirmReplenishmentContainerSource confirmContainerSource) {
			this.replenishments = replenishments;
			this.confirmContainerSource = confirmContainerSource;
			// Each distinct supplier/product pair becomes one ReplenishmentContainer, so two
			// documents ordering the same product from the same supplier share a single decision;
			// ApplyResults later keys a dictionary on the same pair.
			allItems = replenishments.SelectMany(documentReplenishment => documentReplenishment.Items)
				.Select(productReplenishment => new Pair<User, Product>(productReplenishment.Supplier, productReplenishment.Product))
				.Distinct()
				.Select(supplierProductPair => new ReplenishmentContainer(
					supplierProductPair.Second,
					supplierProductPair.First,
					containersSelectedByUser,
					suppliersContainers))
				.ToArray();
		}

		public void DetermineContainers() {
			// Order matters. With both lists empty the pair gets the main-unit container. A
			// user-selected empty container wins next. An empty selection takes the first price
			// container. An empty price list takes the first selection. Otherwise the first common
			// container is used, and with several price containers the first selection is used.
			// Only pairs with a non-empty selection, exactly one price container and no overlap
			// stay unresolved.
			Action<ReplenishmentContainer>[] determineActions = {
				DetermineNothingSelected,
				DetermineDefaultContainer,
				DetermineContainerFromPrice,
				DetermineNonDefaultContainer,
				DetermineContainerFromUserSelectionAndPriceList,
				DetermineMoreThanOnePriceContainer,
			};
			foreach (var item in allItems) {
				foreach (var determine in determineActions) {
					determine(item);
					// Stopping here keeps later rules from overwriting the result, and it is what
					// makes the unguarded First calls in later rules non-empty.
					if (item.Container != null) {
						break;
					}
				}
			}

			ConfirmUserIfAnyUnprocessed();

			EnsureAllContainersAreDefined();

			ApplyResults();
		}

		private void DetermineNothingSelected(ReplenishmentContainer item) {
			if (item.ContainersSelectedByUser.IsEmpty() && item.ContainersAvailableInPriceList.IsEmpty()) {
				item.Container = Container.GetMeasureUnitContainer(item.Product.MainUnit);
			}
		}

		private void DetermineDefaultContainer(ReplenishmentContainer item) {
			var emptyContainer = item.ContainersSelectedByUser.FirstOrDefault(container => container.IsEmptyContainer);
			if (emptyContainer != null) {
				item.Container = emptyContainer;
			}
		}

		private void DetermineContainerFromPrice(ReplenishmentContainer item) {
			if (item.ContainersSelectedByUser.IsEmpty()) {
				// Reached only when the price list is non-empty, because the first rule already
				// handled the case where both lists are empty.
				item.Container = item.ContainersAvailableInPriceList.First();
			}
		}

		private void DetermineNonDefaultContainer(ReplenishmentContainer item) {
			if (item.ContainersAvailableInPriceList.IsEmpty()) {
				// The selection is non-empty here, since an empty selection was resolved by
				// DetermineContainerFromPrice.
				item.Container = item.ContainerSelectedByUser;
			}
		}

		private void DetermineContainerFromUserSelectionAndPriceList(ReplenishmentContainer item) {
			// Intersect keeps the order of the user's selection, so the user's earliest matching
			// container is chosen.
			var intersection = item.ContainersSelectedByUser.Intersect(item.ContainersAvailableInPriceList).ToArray();
			if (intersection.Any()) {
				item.Container = intersection.First();
			}
		}

		private void DetermineMoreThanOnePriceContainer(ReplenishmentContainer item) {
			if (item.ContainersAvailableInPriceList.Count() > 1) {
				item.Container = item.ContainerSelectedByUser;
			}
		}

		private void ConfirmUserIfAnyUnprocessed() {
			var unprocessedItems = GetUnprocessedItems();
			if (unprocessedItems.IsEmpty()) {
				return;
			}

			// A single answer applies to every unresolved pair. Picking the price list is valid
			// because each unresolved pair has exactly one price container, so the Single call in
			// ContainerAvailableInPriceList succeeds.
			var containerSource = confirmContainerSource.Confirm(unprocessedItems);
			foreach (var unprocessedItem in unprocessedItems) {
				switch (containerSource) {
					case ReplenishmentContainerSource.SelectedByUser:
						unprocessedItem.Container = unprocessedItem.ContainerSelectedByUser;
						break;
					case ReplenishmentContainerSource.AvailableInPriceList:
						unprocessedItem.Container = unprocessedItem.ContainerAvailableInPriceList;
						break;
					default:
						throw new UnsupportedEnumValueException<ReplenishmentContainerSource>(containerSource);
				}
			}
		}

		private void EnsureAllContainersAreDefined() {
			if (GetUnprocessedItems().Any()) {
				throw new BrarovoException("Some containers are not defined");
			}
		}

		private void ApplyResults() {
			// ToDictionary throws on a duplicate key, so this relies on allItems holding each pair
			// only once.
			var containerLookupHelper = allItems.ToDictionary(
				item => new Pair<User, Product>(item.Supplier, item.Product),
				item => item.Container);
			foreach (var replenishment in replenishments) {
				foreach (var productPart in replenishment.Items) {
					var key = new Pair<User, Product>(productPart.Supplier, productPart.Product);
					// Items whose pair has no entry fall back to the container of their product's
					// main unit.
					productPart.Container = containerLookupHelper.GetOrDefault(
						key,
						Container.GetMeasureUnitContainer(productPart.Product.MainUnit));
				}
			}
		}

		private ICollection<ReplenishmentContainer> GetUnprocessedItems() {
			// Materialised so callers iterate a fixed set, since assigning Container changes which
			// items match the filter.
			return allItems.Where(item => item.Container == null).ToArray();
		}

		/// <summary>
		/// Holds the inputs and the outcome for one supplier/product pair.
		/// </summary>
		internal class ReplenishmentContainer : IReplenishmentContainerSourceRecord {
			public ReplenishmentContainer(
				Product product,
				User supplier,
				IDictionary<Product, IEnumerable<Container>> containersSelectedByUser,
				Dictionary<User, IDictionary<Product, IEnumerable<Container>>> suppliersContainers) {
				Product = product;
				Supplier = supplier;
				// Product and Supplier must be assigned first, because both lookup helpers read
				// them.
				ContainersSelectedByUser = GetContainersSelectedByUser(containersSelectedByUser);
				ContainersAvailableInPriceList = GetContainersAvailableInPriceList(suppliersContainers);
			}

			[NotNull]
			public Product Product { get; private set; }

			[NotNull]
			public User Supplier { get; private set; }

			[NotNull, NeedToBeSet]
			public Container Container { get; set; }

			[NotNull]
			public IEnumerable<Container> ContainersSelectedByUser { get; private set; }

			[NotNull]
			public IEnumerable<Container> ContainersAvailableInPriceList { get; private set; }

			private IEnumerable<Container> GetContainersSelectedByUser(IDictionary<Product, IEnumerable<Container>> containersSelectedByUser) {
				if (containersSelectedByUser == null) {
					return Enumerable.Empty<Container>();
				}

				IEnumerable<Container> containers;
				if (!containersSelectedByUser.TryGetValue(Product, out containers)) {
					return Enumerable.Empty<Container>();
				}

				// A null entry in the user's selection stands for the product's main-unit
				// container and is replaced by it.
				return containers.Select(container => container ?? Container.GetMeasureUnitContainer(Product.MainUnit)).ToArray();
			}

			private IEnumerable<Container> GetContainersAvailableInPriceList(Dictionary<User, IDictionary<Product, IEnumerable<Container>>> suppliersContainers) {
				if (Supplier == null || suppliersContainers == null) {
					return Enumerable.Empty<Container>();
				}

				var suplierContainers = suppliersContainers.GetOrDefault(Supplier);
				if (suplierContainers == null) {
					return Enumerable.Empty<Container>();
				}

				IEnumerable<Container> containers;
				if (!suplierContainers.TryGetValue(Product, out containers)) {
					return Enumerable.Empty<Container>();
				}

				// Null or empty containers are dropped from the price list, so an empty container
				// can only come from the user's selection.
				return containers.Where(container => !Container.IsNullOrEmpty(container)).ToArray();
			}

			public Container ContainerSelectedByUser {
				get { return ContainersSelectedByUser.First(); }
			}

			public Container ContainerAvailableInPriceList {
				get { return ContainersAvailableInPriceList.Single(); }
			}
		}
	}
}
