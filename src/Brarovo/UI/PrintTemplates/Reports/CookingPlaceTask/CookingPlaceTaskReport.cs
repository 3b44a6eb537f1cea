/*
 * Flattens one cooking place task into report rows, one per product and ingredient pair, plus a
 * total per product taken from the ingredients' unit-weight amounts. The second constructor limits
 * rows and totals to chosen products and ingredients. It then pads with zero-amount rows so every
 * selected product and ingredient appears.
 */
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;

namespace Brarovo.UI.PrintTemplates.Reports.CookingPlaceTask
{
	public class CookingPlaceTaskReport
	{
		public CookingPlaceTaskReport(CookingPlaceTask task)
		{
			MapTaskParams(task);

			foreach (var planItem in task.Products)
			{
				foreach (var ingredientRecord in planItem.Ingredients)
				{
					records.Add(new CookingPlaceTaskReportRecord(planItem.Product, ingredientRecord.Product, planItem.Amount, ingredientRecord.Amount));
				}

				// Add throws on a repeated product, but AddElement already merges items per
				// product.
				productTotals.Add(planItem.Product, planItem.GetTotal());
			}
		}

		public CookingPlaceTaskReport(
			CookingPlaceTask task,
			IEnumerable<Product> productsSubSet,
			IEnumerable<Product> ingredientsSubSet)
		{
			MapTaskParams(task);

			var filteredProducts = task.Products.Where(item => productsSubSet.Contains(item.Product));
			foreach (var planItem in filteredProducts)
			{
				var filteredIngredients = planItem.Ingredients.Where(item => ingredientsSubSet.Contains(item.Product));

				foreach (var ingredientRecord in filteredIngredients)
				{
					records.Add(new CookingPlaceTaskReportRecord(planItem.Product, ingredientRecord.Product, planItem.Amount, ingredientRecord.Amount));
				}

				productTotals.Add(planItem.Product, planItem.GetTotal(ingredientsSubSet));
			}

			var emptyProducts = task.Products
				.Where(item => productsSubSet.Contains(item.Product))
				.Where(item => !records.Any(record => record.Product == item.Product));

			// Requires a non-empty ingredient subset; it is read even when no product needs
			// padding.
			var emptyIngredient = ingredientsSubSet.First();

			foreach (var emptyProduct in emptyProducts)
			{
				// A selected product with no matching ingredients gets one zero row against the
				// first selected ingredient.
				records.Add(new CookingPlaceTaskReportRecord(emptyProduct.Product, emptyIngredient, emptyProduct.Amount, 0));
			}

			var emptyIngredients = ingredientsSubSet.Where(ingredient => !records.Any(record => record.Ingredient == ingredient));
			// Single throws unless the first selected product appears exactly once in the task;
			// unused ingredients are attached to it with amount 0.
			var currentProduct = task.Products.Single(item => item.Product == productsSubSet.First());

			foreach (var emptyIngredient2 in emptyIngredients)
			{
				records.Add(new CookingPlaceTaskReportRecord(currentProduct.Product, emptyIngredient2, currentProduct.Amount, 0));
			}
		}

		private void MapTaskParams(CookingPlaceTask task)
		{
			PlaceTypeName = task.PlaceTypeName;
			// Formatted with the current culture's short date pattern.
			Date = task.Date.ToShortDateString();
			Department = task.Department;
		}

		private IList<CookingPlaceTaskReportRecord> records = new List<CookingPlaceTaskReportRecord>();

		public IList<CookingPlaceTaskReportRecord> Records
		{
			get { return records; }
		}

		private IDictionary<Product, decimal> productTotals = new Dictionary<Product, decimal>();

		public IDictionary<Product, decimal> ProductTotals
		{
			get { return productTotals; }
		}

		public string PlaceTypeName { get; private set; }

		public string Date { get; private set; }

		public string Department { get; private set; }
	}
}
