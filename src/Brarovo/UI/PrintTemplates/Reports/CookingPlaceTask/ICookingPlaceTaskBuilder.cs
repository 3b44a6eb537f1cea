using System;
using System.Collections.Generic;
using Brarovo.Data;
using Brarovo.Framework.Common;

namespace Brarovo.UI.PrintTemplates.Reports.CookingPlaceTask
{
    /// <summary>
    /// How deep the ingredient tree is split into cooking place tasks.
    /// </summary>
    public enum CookingPlaceTaskBuildType
    {
        OneLevel,
        AllLevels
    }

    internal interface ICookingPlaceTaskBuilder
    {
        ICollection<CookingPlaceTask> BuildTasks(DateTime date, IEnumerable<Pair<Product, decimal>> productsAndProductionPlans, string department = null);
    }
}
