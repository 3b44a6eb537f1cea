/*
 * Plan items for the cooking place report: a product with an amount, and a subclass whose
 * ingredient list is fixed from a build element's direct ingredients and then filled in by adding
 * amounts.
 */
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;

namespace Brarovo.UI.PrintTemplates.Reports.CookingPlaceTask
{
	public class ProductionPlanItem
	{
		public Product Product { get; private set; }

		public decimal Amount { get; set; }

		public ProductionPlanItem(Product product)
		{
			Product = product;
			Amount = decimal.Zero;
		}

		public decimal AmountMU
		{
			// Amount scaled by the product's unit weight; for example 3 units of weight 0.5 give
			// 1.5.
			get { return Amount * Product.UnitWeight; }
		}
	}

	public class ProductionPlanItemWithIngredients : ProductionPlanItem
	{
		private IList<ProductionPlanItem> ingredients = new List<ProductionPlanItem>();

		internal ProductionPlanItemWithIngredients(CookingPlaceTaskBuildElement element)
			: base(element.Product)
		{
			foreach (var ingredient in element.Ingredients)
			{
				ingredients.Add(new ProductionPlanItem(ingredient.Product));
			}
		}

		public IEnumerable<ProductionPlanItem> Ingredients
		{
			get { return ingredients; }
		}

		public decimal GetTotal(IEnumerable<Product> ingredientsSubSet = null)
		{
			// A null subset means all ingredients are summed.
			var filteredIngredients = ingredientsSubSet != null
				? ingredients.Where(ingredient => ingredientsSubSet.Contains(ingredient.Product))
				: ingredients;

			return filteredIngredients.Sum(ingredient => ingredient.AmountMU);
		}

		internal void AddAmountsFrom(CookingPlaceTaskBuildElement element)
		{
			Amount += element.Amount;

			foreach (var ingredientToAdd in element.Ingredients)
			{
				// Ingredients missing from the list made at construction are not added.
				var ingredient = ingredients.FirstOrDefault(i => i.Product.Equals(ingredientToAdd.Product));

				if (ingredient != null)
					ingredient.Amount += ingredientToAdd.Amount;
			}
		}
	}
}
