/*
 * A node of the product tree built from station charts: a product, its amount and the ingredients
 * beneath it, each of which is itself a node.
 */
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;

namespace Brarovo.UI.PrintTemplates.Reports.CookingPlaceTask
{
	internal class CookingPlaceTaskBuildElement
	{
		public Product Product { get; private set; }

		public decimal Amount { get; private set; }

		private IList<CookingPlaceTaskBuildElement> ingredients = new List<CookingPlaceTaskBuildElement>();

		public IEnumerable<CookingPlaceTaskBuildElement> Ingredients
		{
			get { return ingredients; }
		}

		public CookingPlaceTaskBuildElement(Product product, decimal amount)
		{
			Product = product;
			Amount = amount;
		}

		/// <summary>
		/// Repeated ingredients merge by summing amounts, so flour 2 and then flour 3 give one
		/// child of 5. The node is returned so callers can hang sub-ingredients under it.
		/// </summary>
		public CookingPlaceTaskBuildElement AddIngredient(Product ingredient, decimal ingredientAmount)
		{
			var ingredientElement = ingredients.FirstOrDefault(i => i.Product.Equals(ingredient));

			if (ingredientElement == null)
			{
				ingredientElement = new CookingPlaceTaskBuildElement(ingredient, ingredientAmount);
				ingredients.Add(ingredientElement);
			}
			else
			{
				ingredientElement.Amount += ingredientAmount;
			}

			return ingredientElement;
		}
	}
}
