using System;
using System.Collections.Generic;
using Brarovo.Data;
using Brarovo.UI.PrintTemplates.StiSubreports;
using ReportRenderer;

namespace Brarovo.UI.PrintTemplates
{
    /// <summary>
    /// A printout whose charts of semi-finished ingredients are printed as subreports when the settings ask for them.
    /// </summary>
    public abstract class PrintTemplateContainer : IPrintTemplateContainer
    {
        protected const int SubreportIndent = 30;

        public abstract string ReportName { get; }

        public StiSubreportSettings SubreportSettings { get; set; }

        protected bool ShowSubreports
        {
            get { return SubreportSettings == null || SubreportSettings.ShowSubreports; }
        }

        public abstract void FillReport(ReportDocument report);

        /// <summary>
        /// The table of a chart's ingredients, each with its amount: number, code, name, amount, unit.
        /// </summary>
        protected static void AddIngredientTable(ReportDocument report, IEnumerable<Tuple<Product, decimal>> ingredients)
        {
            var table = report.AddTable(
                new ReportColumn("No.", 0.5f, true),
                new ReportColumn("Code", 1f),
                new ReportColumn("Ingredient", 4f),
                new ReportColumn("Amount", 1.2f, true),
                new ReportColumn("Unit", 1f));
            var number = 1;
            foreach (var ingredient in ingredients)
            {
                table.AddRow(number++, ingredient.Item1.Num, ingredient.Item1.NameLocal, ingredient.Item2, UnitName(ingredient.Item1));
            }
        }

        protected static string UnitName(Product product)
        {
            return product.MainUnit == null ? string.Empty : product.MainUnit.NameLocal;
        }
    }
}
