using System.Collections.Generic;

namespace Brarovo.UI.PrintTemplates.Reports.CookingPlaceTask
{
    /// <summary>
    /// Builds a task for every semi-finished product and dish at every level of the ingredient tree.
    /// </summary>
    internal class CookingPlaceTaskBuilderAllLevels : CookingPlaceTaskBuilderOneLevel
    {
        protected override void AddElementToTask(CookingPlaceTaskBuildElement element, IList<CookingPlaceTask> cookingPlaceTasks)
        {
            base.AddElementToTask(element, cookingPlaceTasks);

            foreach (var ingredient in element.Ingredients)
            {
                AddElementToTask(ingredient, cookingPlaceTasks);
            }
        }
    }
}
