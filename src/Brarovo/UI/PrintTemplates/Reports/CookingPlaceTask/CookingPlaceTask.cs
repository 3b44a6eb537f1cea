/*
 * Collects the production plan items routed to one cooking place type, with their ingredient
 * amounts. The builder adds elements one at a time and the report reads the result.
 */
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;

namespace Brarovo.UI.PrintTemplates.Reports.CookingPlaceTask
{
	public class CookingPlaceTask
	{
		public CookingPlaceTask(CookingPlaceType placeType)
		{
			PlaceType = placeType;
		}

		private IList<ProductionPlanItemWithIngredients> products = new List<ProductionPlanItemWithIngredients>();

		public IEnumerable<ProductionPlanItemWithIngredients> Products
		{
			get { return products; }
		}

		public System.DateTime Date { get; set; }

		public string Department { get; set; }

		public CookingPlaceType PlaceType { get; private set; }

		/// <summary>
		/// Sums, over all products that use the ingredient, the amount of its first entry in each;
		/// for example flour 2 in one product and 3 in another gives 5.
		/// </summary>
		public decimal TotalForIngredient(Product ingredient)
		{
			return products
				.Where(productionPlanItem => productionPlanItem.Ingredients.Any(i => i.Product == ingredient))
				.Select(productionPlanItem => productionPlanItem.Ingredients.First(i => i.Product == ingredient))
				.Sum(i => i.Amount);
		}

		internal void AddElement(CookingPlaceTaskBuildElement elementToAdd)
		{
			// Elements for the same product merge into one item, and the first element fixes that
			// item's ingredient list.
			var productToAdd = products.FirstOrDefault(i => i.Product.Equals(elementToAdd.Product));

			if (productToAdd == null)
			{
				productToAdd = new ProductionPlanItemWithIngredients(elementToAdd);
				products.Add(productToAdd);
			}

			productToAdd.AddAmountsFrom(elementToAdd);
		}

		public string PlaceTypeName
		{
			get { return PlaceType != null ? PlaceType.NameLocal : "(без названия)"; }
		}
	}
}
