/*
 * One immutable report row pairing a product and one of its ingredients with their amounts;
 * padding rows from CookingPlaceTaskReport carry an ingredient amount of 0.
 */
using Brarovo.Data;

namespace Brarovo.UI.PrintTemplates.Reports.CookingPlaceTask
{
	public class CookingPlaceTaskReportRecord
	{
		public Product Product { get; private set; }

		public Product Ingredient { get; private set; }

		public decimal ProductAmount { get; private set; }

		public decimal IngredientAmount { get; private set; }

		public CookingPlaceTaskReportRecord(Product product, Product ingredient, decimal productAmount, decimal ingredientAmount)
		{
			Product = product;
			Ingredient = ingredient;
			IngredientAmount = ingredientAmount;
			ProductAmount = productAmount;
		}
	}
}
