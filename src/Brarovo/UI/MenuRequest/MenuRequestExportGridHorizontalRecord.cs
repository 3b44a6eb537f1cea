using System.Collections.Generic;
using Brarovo.Data;

namespace Brarovo.UI.MenuRequest
{
    /// <summary>
    /// A row of the menu request grid: one ingredient and, per session, its amounts in the dishes.
    /// </summary>
    public class MenuRequestExportGridHorizontalRecord
    {
        public string IngredientName { get; set; }

        public string IngredientId { get; set; }

        public string IngredientContainer { get; set; }

        public Product Ingredient { get; set; }

        public Dictionary<MenuRequestSession, List<MenuRequestExportGridVerticalRecord>> VericalRecordsOfSession { get; } =
            new Dictionary<MenuRequestSession, List<MenuRequestExportGridVerticalRecord>>();
    }
}
