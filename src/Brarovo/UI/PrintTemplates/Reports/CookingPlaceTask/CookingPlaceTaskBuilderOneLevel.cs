/*
 * Builds cooking place tasks for a date. It asks the production service for station charts of the
 * given products and plan amounts, turns each chart into a tree of build elements with scaled
 * ingredient amounts, then sorts the roots into one task per cooking place type. Only PREPARED and
 * DISH roots are placed. Only the direct ingredients of each root reach a task, since the task
 * items read just one level of the tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.UI.Common;

namespace Brarovo.UI.PrintTemplates.Reports.CookingPlaceTask
{
    internal class CookingPlaceTaskBuilderOneLevel : ICookingPlaceTaskBuilder
    {
        private ICollection<CookingPlaceTaskBuildElement> BuildTaskElements(DateTime date, IEnumerable<Pair<Product, decimal>> productsAndProductionPlans)
        {
            var result = new List<CookingPlaceTaskBuildElement>();

            var loader = ServiceClientFactory.ProductionService.GetStationCardList(date, productsAndProductionPlans.Select(pair => new Framework.Data.Pair(pair.First, pair.Second)).ToList());
            var asyncHelper = new AsyncCallHelper<List<StationChartExtended>>(MainFormInstance.MainForm);
            // If the call does not succeed, no elements are built and the result is an empty task
            // list.
            if (asyncHelper.Call(loader))
            {
                foreach (var stationChart in asyncHelper.Value)
                {
                    result.Add(BuildTaskElementForStationChart(stationChart));
                }
            }

            return result;
        }

        private CookingPlaceTaskBuildElement BuildTaskElementForStationChart(StationChartExtended stationChart)
        {
            // The root keeps the chart's plain Amount, while ingredients are scaled by Amount
            // times yield. For example, Amount 10 and ProducYield 1.5 give multiplier 15, so
            // AmountIn 0.2 becomes 3.
            var multiplier = stationChart.Amount * stationChart.ProducYield;
            var result = new CookingPlaceTaskBuildElement(stationChart.Product, stationChart.Amount);

            foreach (var chartItem in stationChart.Items)
            {
                AddIngredientRecursively(chartItem, result, multiplier);
            }

            return result;
        }

        private void AddIngredientRecursively(StationChartItemExtended stationChartItem, CookingPlaceTaskBuildElement parentElement, decimal multiplier)
        {
            var product = stationChartItem.Product;
            var amount = stationChartItem.AmountIn * multiplier;
            var element = parentElement.AddIngredient(product, amount);

            // Nested chart items go under the ingredient's node but reuse the same multiplier, not
            // one derived from the ingredient's amount.
            if (stationChartItem.Chart != null)
            {
                foreach (var stationChartItems in stationChartItem.Chart.Items)
                {
                    AddIngredientRecursively(stationChartItems, element, multiplier);
                }
            }
        }

        public ICollection<CookingPlaceTask> BuildTasks(DateTime date, IEnumerable<Pair<Product, decimal>> productsAndProductionPlans, string department = null)
        {
            var taskElements = BuildTaskElements(date, productsAndProductionPlans);
            return BuildTasks(date, taskElements, department);
        }

        private ICollection<CookingPlaceTask> BuildTasks(DateTime date, IEnumerable<CookingPlaceTaskBuildElement> elements, string department = null)
        {
            var resultTasks = new List<CookingPlaceTask>();
            foreach (var taskElement in elements)
            {
                AddElementToTask(taskElement, resultTasks);
            }

            foreach (var task in resultTasks)
            {
                task.Date = date;
                task.Department = department;
            }

            // Tasks in which no product has ingredients are dropped, and the rest are ordered by
            // place type name.
            return resultTasks
                .Where(task => task.Products.Any(product => product.Ingredients.Any()))
                .OrderBy(task => task.PlaceTypeName).ToList();
        }

        protected virtual void AddElementToTask(CookingPlaceTaskBuildElement element, IList<CookingPlaceTask> cookingPlaceTasks)
        {
            // Other product types are skipped, so their charts produce no task entries.
            if (element.Product.Type.NotIn(ProductType.PREPARED, ProductType.DISH))
                return;

            var placeType = element.Product.PlaceType;
            var task = FindOrCreateTask(placeType, cookingPlaceTasks);
            task.AddElement(element);
        }

        private CookingPlaceTask FindOrCreateTask(CookingPlaceType placeType, IList<CookingPlaceTask> cookingPlaceTasks)
        {
            // Matched with ==, so all elements with a null place type share one task shown under
            // the placeholder name.
            var result = cookingPlaceTasks.FirstOrDefault(task => task.PlaceType == placeType);

            if (result == null)
            {
                result = new CookingPlaceTask(placeType);
                cookingPlaceTasks.Add(result);
            }

            return result;
        }
    }
}
