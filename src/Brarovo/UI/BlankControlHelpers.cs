/*
 * Supports a tabbed order form control. A Windows message filter turns Ctrl+Tab and Ctrl+Shift+Tab
 * presses sent to a BlankControl window into next and previous tab selection. BlankControlModel
 * keeps an item list per tab, fills it from each tab's configured items filtered by customer
 * store, and keeps item numbers sequential. It then writes the items back into a production order
 * document, optionally reusing the original ids and amounts. BlankControlProductContainerKey
 * compares items by product and container, and duplicate detection, amount copying and data-loss
 * checks all rely on it. A search control forwards its text box and navigation to the attached
 * BlankControl, and a small class snapshots tab captions and items for printing.
 */
using System;
using DevExpress.XtraEditors;
using Brarovo.Data;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Input;
using Brarovo.Framework.Common;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Printing;
using Brarovo.UI.Utils;
using System.Runtime.InteropServices;
using Container = Brarovo.Data.Container;

namespace Brarovo.UI {
	/// <summary>
	/// Returning true from PreFilterMessage swallows the message, so the focused editor never
	/// receives that Tab.
	/// </summary>
	public class KeysFilter : System.Windows.Forms.IMessageFilter {
		/// <summary>
		/// GetKeyState returns a short whose high bit (bit 15) is set while the key is held down,
		/// which is what the masks below test.
		/// </summary>
		[DllImport("User32.dll", EntryPoint = "GetKeyState", SetLastError = true)]
		static extern short GetKeyState(int nVirtKey);
		
		private readonly System.Windows.Forms.Control control;
		
		public KeysFilter(System.Windows.Forms.Control control) {
			this.control = control;
			Working = true;
		}
		
		public bool Working { get; set; }

		public bool PreFilterMessage(ref System.Windows.Forms.Message msg) {
			if (control is BlankControl) {
				// Message 256 is the Win32 WM_KEYDOWN notification.
				if (msg.Msg == 256) {
					if (msg.WParam.ToInt32() == (int)System.Windows.Forms.Keys.Tab) {
						try {
							// Only Tab presses aimed at a window the control accepts as its own
							// are handled. If that check or a key query throws, the message passes
							// through unchanged.
							if (control is BlankControl c && c.IsValidWnd(msg.HWnd.ToInt32())) {
								int ctrl = GetKeyState((int)System.Windows.Forms.Keys.ControlKey);
								int shift = GetKeyState((int)System.Windows.Forms.Keys.ShiftKey);
								// A Tab without Ctrl falls through to the final return false, so
								// ordinary focus movement still happens.
								if ((ctrl & (1 << 15)) != 0) {
									if ((shift & (1 << 15)) != 0) {
										c.SelectPrevTab();
									} else {
										c.SelectNextTab();
									}

									return true;
								}
							} else {
								return false;
							}
						} catch {
							return false;
						}
					}
				}
			}

			return false;
		}
	}

	/// <summary>
	/// Each tab key maps to its own item list. AddTab must run before AddItemToTab for a tab,
	/// because the dictionary indexer throws for an unknown key.
	/// </summary>
	public class BlankControlModel {
		private readonly IDictionary<ProductionOrderBlankTab, List<BlankItem>> data;

		public BlankControlModel() {
			data = new Dictionary<ProductionOrderBlankTab, List<BlankItem>>();
		}

		public void AddItemToTab(ProductionOrderBlankTab tab, BlankItem item) {
			data[tab].Add(item);
		}

		/// <summary>
		/// A null or unknown tab yields an empty sequence. Otherwise the live list is returned, so
		/// callers see later changes to it.
		/// </summary>
		public IEnumerable<BlankItem> TabItems(ProductionOrderBlankTab tab) {
			return tab == null
				? Enumerable.Empty<BlankItem>()
				: (data.TryGetValue(tab, out var list) ? list : Enumerable.Empty<BlankItem>());
		}

		public void SetTabItems(ProductionOrderBlankTab tab, IEnumerable<BlankItem> tabItems) {
			if (tab == null || !data.ContainsKey(tab))
				return;
			data[tab].Set(tabItems);
		}

		public void RemoveTab(ProductionOrderBlankTab tab) {
			data.Remove(tab);
		}

		/// <summary>
		/// Items are numbered 1, 2, 3 in tab order after the visibility filter, so a hidden item
		/// leaves no gap. For example, if the second of three items is excluded, the remaining two
		/// get 1 and 2.
		/// </summary>
		public void AddTab(ProductionOrderBlankTab tab, BlankParams blankParams) {
			if (!data.ContainsKey(tab))
				data.Add(tab, new List<BlankItem>());
			if (tab.BlankItems.IsEmpty())
				return;
			IEnumerable<ProductionOrderBlankItem> productionOrderBlankItems =
				tab.BlankItems.Where(item => IsItemVisible(item, blankParams));
			int num = 1;
			foreach (ProductionOrderBlankItem blankItem in productionOrderBlankItems)
				AddItemToTab(tab, new BlankItem(blankItem, num++));
		}

		/// <summary>
		/// Numbering restarts at 1 in enumeration order, and any earlier numbers are ignored.
		/// </summary>
		public static void UpdateItemNumbers(IEnumerable<BlankItem> items) {
			int num = 1;
			foreach (BlankItem blankItem in items)
				blankItem.Number = num++;
		}

		public void UpdateItemNumbersInTabs() {
			foreach (KeyValuePair<ProductionOrderBlankTab, List<BlankItem>> keyValuePair in data)
				UpdateItemNumbers(keyValuePair.Value);
		}

		public void SortItemsInTabsByNumber() {
			foreach (KeyValuePair<ProductionOrderBlankTab, List<BlankItem>> keyValuePair in data) {
				List<BlankItem> list = keyValuePair.Value;
				// If the first item's number is 0, the list is treated as never numbered: it keeps
				// its order and is numbered 1..n. Otherwise it is sorted by number, and any repeat
				// triggers a full renumber, so 1, 2, 2, 4 becomes 1, 2, 3, 4. Gaps without
				// repeats, such as 1, 3, are kept.
				if (list.Any() && list.First().Number == 0)
					UpdateItemNumbers(list);
				else {
					list.Sort(item => item.Number);
					if (list.Select(item => item.Number).GroupBy(number => number).Any(group => group.Count() > 1))
						UpdateItemNumbers(list);
				}
			}
		}

		/// <summary>
		/// Returns the first existing key that AreTabsEqual matches, or null. The ignoreNum flag is
		/// passed straight through.
		/// </summary>
		public ProductionOrderBlankTab FindTab(ProductionOrderBlankTab tabToFind, bool ignoreNum = false) {
			return data.Select(pair => pair.Key)
				.FirstOrDefault(tab => ProductionOrderBlankTab.AreTabsEqual(tab, tabToFind, ignoreNum));
		}

		public void DeleteZeroRecords() {
			foreach (KeyValuePair<ProductionOrderBlankTab, List<BlankItem>> keyValuePair in data)
				keyValuePair.Value.RemoveAll(rec => {
					decimal? amount = rec.TotalProductCount;
					if (amount.HasValue) {
						return amount.Value == 0M;
					}

					return true;
				});

			UpdateItemNumbersInTabs();
		}

		public void EnumItemsInTabs(Action<BlankItem> action) {
			foreach (KeyValuePair<ProductionOrderBlankTab, List<BlankItem>> keyValuePair in data)
			foreach (BlankItem blankItem in keyValuePair.Value)
				action(blankItem);
		}

		/// <summary>
		/// A null predicate or a null tab list means no filtering. Only items that are
		/// ConsolidatedRecord instances are returned, collected into a list at call time.
		/// </summary>
		public IEnumerable<ConsolidatedRecord> GetConsolidatedRecords(Predicate<ConsolidatedRecord> itemPredicate = null,
			IEnumerable<ProductionOrderBlankTab> tabs = null) {
			Predicate<ConsolidatedRecord> safeItemPredicate = itemPredicate ?? (item => true);
			Predicate<ProductionOrderBlankTab>
				tabPredicate = tabs == null
					? (Predicate<ProductionOrderBlankTab>) (tab => true)
					: tab => tabs.Contains(tab);
			return data.Where(pair => tabPredicate(pair.Key))
				.SelectMany(pair => pair.Value.OfType<ConsolidatedRecord>().Where(rec => safeItemPredicate(rec)))
				.ToList();
		}

		/// <summary>
		/// The document's items are rebuilt from scratch. The old items are copied first so that
		/// new items can still be matched against them, and items without a product are skipped.
		/// </summary>
		public void ApplyToDocument(ProductionOrderDocument document, bool saveOriginal) {
			List<ProductionOrderItem> items = new List<ProductionOrderItem>(document.Items);
			document.Items.Clear();
			foreach (KeyValuePair<ProductionOrderBlankTab, List<BlankItem>> keyValuePair in data) {
				ProductionOrderBlankTab tab = keyValuePair.Key;
				foreach (BlankItem newItem in keyValuePair.Value) {
					if (newItem.Product != null) {
						var orderId = Guid.NewGuid();
						decimal? itemAmount = newItem.TotalProductCount;
						Guid newItemContainerId = Container.IsNullOrEmpty(newItem.Container)
							? Guid.Empty
							: newItem.Container.Id;
						// A match needs the same product, container id (Guid.Empty when there is
						// no container) and the tab's store. With saveOriginal, a match keeps its
						// id and original amount; otherwise the item gets a new id and its current
						// total as the original amount. The amount itself always uses the current
						// total, or 0 when that is null.
						ProductionOrderItem productionOrderItem = items.FirstOrDefault(item =>
							Equals(item.Product, newItem.Product) && Equals(item.ContainerId, newItemContainerId) &&
							Equals(item.Store, tab.Store));
						if (productionOrderItem != null && saveOriginal) {
							orderId = productionOrderItem.Id;
							itemAmount = productionOrderItem.AmountOriginal;
						}

						// CountPacking is cast to int, dropping any fraction, and becomes 0 when
						// it is null.
						var documentProdOrderItem = new ProductionOrderItem(orderId,
							newItem.CountPacking.HasValue ? (int) newItem.CountPacking.Value : 0,
							newItem.Product, newItem.TotalProductCount ?? 0, newItem.Product.MainUnit, document,
							itemAmount, tab.Store, tab.Name, tab.Num, newItem.Comment, newItem.Number) {
								ContainerId = newItemContainerId
							};
						// When the tab has no store, the item carries the tab's franchise store id
						// instead.
						if (documentProdOrderItem.Store == null)
							documentProdOrderItem.FranchiseStoreId = tab.FranchiseStoreId;
						document.Items.Add(documentProdOrderItem);
					}
				}
			}
		}

		/// <summary>
		/// Each product and container pair that appears on more than one item, across all tabs, is
		/// reported once. Because the key substitutes a unit container, an item with no container
		/// counts as a duplicate of one that explicitly uses the unit container.
		/// </summary>
		public IEnumerable<BlankControlProductContainerKey> GetDuplicateProducts() {
			return AllTabsItems.Where(item => item.Product != null).Select(item =>
					new BlankControlProductContainerKey(item.Product, item.Container))
				.GroupBy(productWithContainer =>
					productWithContainer).Where(group => group.Count() > 1).Select(group => group.Key);
		}

		public IEnumerable<BlankItem> AllTabsItemsForProduct(Product product) {
			return AllTabsItems.Where(item => Equals(item.Product, product));
		}

		public IEnumerable<Container> GetUsedContainers(Product product) {
			return AllTabsItemsForProduct(product).Select(item => item.Container);
		}

		/// <summary>
		/// One entry per tab in dictionary order, captioned with the tab's full name.
		/// </summary>
		public ICollection<BlankControlTabPrintData> GetPrintData() {
			return data.Select(pair => new BlankControlTabPrintData(pair.Key.FullTabName, pair.Value)).ToList();
		}

		public List<ExcelSheetInfo> GetExcelSheets() {
			return data.Keys.Select(tab =>
				new ExcelSheetInfo(new BindingList<BlankItem>(TabItems(tab).ToList()), tab.FullTabName)).ToList();
		}

		/// <summary>
		/// Returns 0 when the model has no tabs. A null tab sums every tab, and null totals count
		/// as 0.
		/// </summary>
		public decimal GetTotalCount(ProductionOrderBlankTab tab) {
			if (data.IsEmpty())
				return 0M;
			return (tab == null ? AllTabsItems : TabItems(tab)).Sum(item => item.TotalProductCount.GetValueOrDefault());
		}

		/// <summary>
		/// Copies CountPacking and Comment from another model, matched by key in order of
		/// appearance: the nth item with a given key takes the nth matching item from the other
		/// model. Extra items on either side stay unchanged. Returns true if at least one item was
		/// updated.
		/// </summary>
		public bool ApplyAmountsAndCommentsFrom(BlankControlModel other) {
			bool anyApplied = false;
			Dictionary<BlankControlProductContainerKey, Queue<BlankItem>> otherItems = other.AllTabsItems
				.Where(item => item.Product != null).GroupBy(
					item => new BlankControlProductContainerKey(item.Product, item.Container)).ToDictionary(group => group.Key, group => new Queue<BlankItem>(group));
			foreach (KeyValuePair<BlankControlProductContainerKey, BlankItem> keyValuePair in AllTabsItems
				.Where(item => item.Product != null).Select(
					item => new KeyValuePair<BlankControlProductContainerKey, BlankItem>(new BlankControlProductContainerKey(item.Product, item.Container), item))) {
				BlankControlProductContainerKey key = keyValuePair.Key;
				Queue<BlankItem> blankItems;
				if (otherItems.TryGetValue(key, out blankItems) && blankItems.Count > 0) {
					BlankItem otherItem = blankItems.Dequeue();
					BlankItem item = keyValuePair.Value;
					item.CountPacking = otherItem.CountPacking;
					item.Comment = otherItem.Comment;
					anyApplied = true;
				}
			}

			return anyApplied;
		}

		/// <summary>
		/// Reports whether switching to the executor blank in blankParams would drop a filled item.
		/// A blank that is not actual on the given date counts as having no items, so every item
		/// with a non-zero CountPacking would be lost. A missing executor pair or blank returns
		/// false.
		/// </summary>
		public bool WillLoseData(BlankParams blankParams) {
			if (blankParams.ExecutorBlankPartyPair == null ||
			    blankParams.ExecutorBlankPartyPair.Blank == null)
				return false;
			ProductionOrderBlank blank = blankParams.ExecutorBlankPartyPair.Blank.IsActual(blankParams.Date)
				? blankParams.ExecutorBlankPartyPair.Blank
				: null;
			IEnumerable<BlankControlProductContainerKey> productsAfterChange = blank == null
				? Enumerable.Empty<BlankControlProductContainerKey>()
				: blank.BlankTabs
					.SelectMany(tab => tab.BlankItems.Where(item => IsItemVisible(item, blankParams)))
					.Select(item => new BlankControlProductContainerKey(item.Product, item.Container)).ToHashSet();
			return AllTabsItems.Where(item => item.Product != null).Any(item => {
				if (!productsAfterChange.Contains(
					    new BlankControlProductContainerKey(item.Product, item.Container))) {
					decimal? countPacking = item.CountPacking;
					if (countPacking.HasValue) {
						return countPacking.Value != 0M;
					}
				}

				return false;
			});
		}

		public IEnumerable<ProductionOrderBlankTab> Tabs => data.Keys;

		public IEnumerable<BlankItem> AllTabsItems => data.SelectMany(pair => pair.Value);

		/// <summary>
		/// With no params or no customer party, an item is visible. Otherwise it is hidden when the
		/// customer's store is in the item's excluded stores.
		/// </summary>
		private static bool IsItemVisible(ProductionOrderBlankItem item, BlankParams blankParams) {
			if (blankParams == null)
				return true;
			return blankParams.CustomerParty == null || !item.ExcludedStores.Contains(blankParams.CustomerParty.Store);
		}
	}

	public class BlankControlProductContainerKey {
		public Product Product { get; private set; }

		public Container Container { get; private set; }

		public BlankControlProductContainerKey(Product product, Container container) {
			this.Product = product;
			// A null or empty container is replaced by the unit container of the product's main
			// unit. The product is dereferenced here, so it must not be null.
			this.Container = Container.IsNullOrEmpty(container)
				? Container.GetMeasureUnitContainer(product.MainUnit)
				: container;
		}

		protected bool Equals(BlankControlProductContainerKey other) {
			return Product.Equals(other.Product) && Container.Equals(other.Container);
		}

		public override bool Equals(object obj) {
			if (obj == null)
				return false;
			if (ReferenceEquals(this, obj))
				return true;
			if (obj.GetType() != this.GetType())
				return false;
			return this.Equals((BlankControlProductContainerKey) obj);
		}

		/// <summary>
		/// Combines both hashes with a multiply by 397 and an XOR, using the same fields as Equals
		/// so equal keys hash alike.
		/// </summary>
		public override int GetHashCode() {
			return Product.GetHashCode() * 397 ^ Container.GetHashCode();
		}
	}

	public class BlankControlSearch : BrarovoSearchControl {
		private BlankControl blankControl;

		/// <summary>
		/// Attaching a control hands it this control's search text editor.
		/// </summary>
		public BlankControl BlankControl {
			get => blankControl;
			set {
				blankControl = value;
				if (blankControl == null)
					return;
				blankControl.TextSearch = textEditSearch;
			}
		}

		public BlankControlSearch() {
			InitializeComponent();
		}

		/// <summary>
		/// After the base refresh, the text color reflects whether a match exists when searching
		/// from the start.
		/// </summary>
		protected override void RefreshNavigation() {
			base.RefreshNavigation();
			if (blankControl == null)
				return;
			SetTextColor(FindNextRecord(true));
		}

		/// <summary>
		/// The search string is lower-cased before it is passed to the control.
		/// </summary>
		protected override void Previous() {
			base.Previous();
			if (blankControl == null)
				return;
			blankControl.SelectPrevRecord(SearchString.ToLower());
		}

		/// <summary>
		/// Unlike RefreshNavigation, this continues searching from the current position rather than
		/// from the start.
		/// </summary>
		protected override void Next() {
			base.Next();
			FindNextRecord(false);
		}

		private bool FindNextRecord(bool fromStart) {
			if (blankControl == null)
				return false;
			return blankControl.SelectNextRecord(fromStart, SearchString.ToLower());
		}

		private void InitializeComponent() {
			ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BlankControlSearch));
			((System.ComponentModel.ISupportInitialize)(this.textEditSearch.Properties)).BeginInit();
			this.SuspendLayout();
			// textEditSearch
			this.textEditSearch.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
			this.textEditSearch.Properties.Appearance.Options.UseBackColor = true;
			// buttonPrev
			this.buttonPrev.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.buttonPrev.Appearance.BackColor2 = System.Drawing.Color.Transparent;
			this.buttonPrev.Appearance.BorderColor = System.Drawing.Color.Transparent;
			this.buttonPrev.Appearance.ForeColor = System.Drawing.Color.Transparent;
			this.buttonPrev.Appearance.Options.UseBackColor = true;
			this.buttonPrev.Appearance.Options.UseBorderColor = true;
			this.buttonPrev.Appearance.Options.UseForeColor = true;
			// buttonNext
			this.buttonNext.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.buttonNext.Appearance.BackColor2 = System.Drawing.Color.Transparent;
			this.buttonNext.Appearance.BorderColor = System.Drawing.Color.Transparent;
			this.buttonNext.Appearance.ForeColor = System.Drawing.Color.Transparent;
			this.buttonNext.Appearance.Options.UseBackColor = true;
			this.buttonNext.Appearance.Options.UseBorderColor = true;
			this.buttonNext.Appearance.Options.UseForeColor = true;
			// buttonClearSearch
			this.buttonClearSearch.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.buttonClearSearch.Appearance.BackColor2 = System.Drawing.Color.Transparent;
			this.buttonClearSearch.Appearance.BorderColor = System.Drawing.Color.Transparent;
			this.buttonClearSearch.Appearance.ForeColor = System.Drawing.Color.Transparent;
			this.buttonClearSearch.Appearance.Options.UseBackColor = true;
			this.buttonClearSearch.Appearance.Options.UseBorderColor = true;
			this.buttonClearSearch.Appearance.Options.UseForeColor = true;
			// $this
			resources.ApplyResources(this, "$this");
			this.Name = "BlankControlSearch";
			((System.ComponentModel.ISupportInitialize)(this.textEditSearch.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}

	/// <summary>
	/// The items are copied into a new list, so later additions to or removals from a tab do not
	/// change this snapshot.
	/// </summary>
	public class BlankControlTabPrintData {
		public string Caption { get; private set; }

		public List<BlankItem> Items { get; private set; }

		public BlankControlTabPrintData(string caption, IEnumerable<BlankItem> items) {
			Caption = caption;
			Items = items.ToList();
		}
	}
}
