using Brarovo.Data;
using Brarovo.UI.PrintTemplates;

namespace Brarovo.UI.NomenclatureManagement
{
    /// <summary>
    /// Makes the ingredient card of a product from its assembly chart tree.
    /// </summary>
    public class ACIngredientMapReportFactory
    {
        public IPrintTemplateContainer CreateReportPrinter(AssemblyChartTree assemblyChartTree)
        {
            return new IngredientMapTemplateContainer(assemblyChartTree);
        }
    }
}
