/*
 * Gives the order form a fixed mapping from product type to a sort rank, from goods at 0 up to
 * rate at 7.
 */
using System.Collections.Generic;

using Brarovo.Data;
using Brarovo.UI.Common;
using Brarovo.UI.DocumentManager;

namespace Brarovo.UI {
	public partial class KonturExternalOrderForm : BaseDocumentEditor, IReplenishmentable, IReplenishmentableDocument {
		public class PreparedGoodModiferDishSortOrder : IProductCompletionModelSortOrder {
			public Dictionary<ProductType, int> SortOrder {
				get {
					// Each read builds a new dictionary, so a caller that edits it changes only
					// its own copy; product types not listed here have no entry.
					return new Dictionary<ProductType, int> {
						{ProductType.GOODS, 0},
						{ProductType.PREPARED, 1},
						{ProductType.DISH, 2},
						{ProductType.MODIFIER, 3},
						{ProductType.SERVICE, 4},
						{ProductType.OUTER, 5},
						{ProductType.RATE, 7}
					};
				}
			}
		}
	}
}
