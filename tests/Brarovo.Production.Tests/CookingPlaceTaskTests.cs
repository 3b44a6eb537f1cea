/*
 * Checks the cooking place task tab, which splits products into one table per cooking place with
 * their ingredients as columns and a total row and column. Tasks are opened either from the row
 * menu of the order list or straight through CookingPlaceTaskControl.ShowInTab with product and
 * amount pairs and a build type. The Tasks helper reads each page's table as formatted text, so
 * amounts are compared exactly as shown. Worked numbers trace the sums: 10 Beef stew needs 2 + 1 +
 * 1.5 + 0.3 = 4.8, and 15 of it scales every cell by 1.5.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.UI;
using Brarovo.UI.PrintTemplates.Reports.CookingPlaceTask;
using Xunit;
using static Brarovo.Production.Tests.App;

namespace Brarovo.Production.Tests
{
    /// <summary>
    /// Cooking place tasks: one table per cooking place, products down, ingredients across, totals.
    /// </summary>
    public class CookingPlaceTaskTests
    {
        /// <summary>
        /// All documents and tasks in these tests are for this day, which also appears in the tab
        /// caption.
        /// </summary>
        private static readonly DateTime Tomorrow = DateTime.Today.AddDays(1);

        [Fact]
        public void ListRowMenuShowsATablePerCookingPlaceAndPrintsThem()
        {
            using (var app = new App())
            {
                Stored("5", Tomorrow, "Cafe", DocumentStatus.PROCESSED, ("301", 10m, "Lunch"), ("302", 20m, "Lunch"), ("303", 30m, "Morning"), ("401", 5m, "Lunch"));
                ClickMenu(Get<GridView>(app.OpenList(), "gridViewControl"), "Cooking place task");

                var control = Assert.IsType<CookingPlaceTaskControl>(CurrentTab);
                Assert.Equal(string.Format("Cooking place task {0:d} Cafe", Tomorrow), CurrentCaption);
                var tasks = Tasks(control);
                // Product 401 brings no table of its own, so only the two cooking places of the
                // other products appear.
                Assert.Equal(new[] { "Cold shop", "Hot shop" }, tasks.Keys);
                Assert.Equal(new[]
                {
                    "Product | Amount | Pancake batter | Butter | Total",
                    "Pancakes | 30 | 4.5 | 0.3 | 4.8",
                    "Total |  | 4.5 | 0.3 | 4.8"
                }, tasks["Cold shop"]);
                // Worked totals: Carrots are 0.3 for the stew and 1 for the soup, so 1.3; the row
                // totals 4.8 and 7.4 add up to 12.2.
                Assert.Equal(new[]
                {
                    "Product | Amount | Beef | Gravy | Mashed potatoes | Carrots | Stock base | Potatoes | Onions | Total",
                    "Beef stew | 10 | 2 | 1 | 1.5 | 0.3 |  |  |  | 4.8",
                    "Vegetable soup | 20 |  |  |  | 1 | 5 | 1 | 0.4 | 7.4",
                    "Total |  | 2 | 1 | 1.5 | 1.3 | 5 | 1 | 0.4 | 12.2"
                }, tasks["Hot shop"]);

                Click(control, "buttonPrint");
                var lines = Preview();
                Assert.Contains("Pancakes | 30 | 4.5 | 0.3 | 4.8", lines);
                Assert.Contains("Beef stew | 10 | 2 | 1 | 1.5 | 0.3 |  |  |  | 4.8", lines);
            }
        }

        [Fact]
        public void AllLevelsAddsATaskRowForEverySemiFinishedIngredient()
        {
            using (var app = new App())
            {
                var stew = new List<Pair<Product, decimal>> { new Pair<Product, decimal>(Product("301"), 10m) };
                // With AllLevels, Gravy, Stock base and Mashed potatoes get rows of their own;
                // Gravy 1 needs 0.8 + 0.05 + 0.05 = 0.9, and Stock base 0.8 needs 0.08 + 0.4 +
                // 0.08 + 0.008 = 0.568.
                CookingPlaceTaskControl.ShowInTab(Tomorrow, stew, CookingPlaceTaskBuildType.AllLevels, "Cafe");

                Assert.Equal(new[]
                {
                    "Product | Amount | Beef | Gravy | Mashed potatoes | Carrots | Stock base | Flour | Butter | Beef bones | Onions | Salt | Potatoes | Milk | Total",
                    "Beef stew | 10 | 2 | 1 | 1.5 | 0.3 |  |  |  |  |  |  |  |  | 4.8",
                    "Gravy | 1 |  |  |  |  | 0.8 | 0.05 | 0.05 |  |  |  |  |  | 0.9",
                    "Stock base | 0.8 |  |  |  | 0.08 |  |  |  | 0.4 | 0.08 | 0.008 |  |  | 0.568",
                    "Mashed potatoes | 1.5 |  |  |  |  |  |  | 0.075 |  |  | 0.015 | 1.65 | 0.15 | 1.895"
                }, Tasks((CookingPlaceTaskControl)CurrentTab)["Hot shop"].Take(5));
            }
        }

        [Fact]
        public void TheSameProductSumsIntoOneRowAndProductsWithoutIngredientsSaySo()
        {
            using (var app = new App())
            {
                Stored("5", Tomorrow, "Cafe", DocumentStatus.PROCESSED, ("301", 10m, "Lunch"), ("301", 5m, "Dinner"));
                ClickMenu(Get<GridView>(app.OpenList(), "gridViewControl"), "Cooking place task");
                // Two rows of the same product, 10 and 5, sum to one row of 15 whose ingredients
                // are 1.5 times those of 10.
                Assert.Equal(new[] { "Beef stew | 15 | 3 | 1.5 | 2.25 | 0.45 | 7.2" }, Tasks((CookingPlaceTaskControl)CurrentTab)["Hot shop"].Skip(1).Take(1));

                var modifier = new List<Pair<Product, decimal>> { new Pair<Product, decimal>(Product("401"), 5m) };
                // A product without ingredients opens no table; a single message saying so is
                // shown instead.
                var asked = Answer(() => CookingPlaceTaskControl.ShowInTab(Tomorrow, modifier, CookingPlaceTaskBuildType.OneLevel, "Cafe"), Press(DialogResult.OK));
                Assert.Contains("do not contain ingredients", Assert.Single(asked));
            }
        }

        /// <summary>
        /// Each cooking place's page and its table as "cell | cell" lines, headers first.
        /// </summary>
        private static Dictionary<string, List<string>> Tasks(CookingPlaceTaskControl control)
        {
            // Pages are keyed by their text, so two pages with the same text make ToDictionary
            // throw.
            return Get<TabControl>(control, "tabTasks").TabPages.Cast<TabPage>().ToDictionary(page => page.Text, page =>
            {
                var grid = page.Controls.OfType<DataGridView>().Single();
                var lines = new List<string> { string.Join(" | ", grid.Columns.Cast<DataGridViewColumn>().Select(column => column.HeaderText)) };
                // Formatted values are joined, so an empty cell appears as nothing between the
                // separators.
                lines.AddRange(grid.Rows.Cast<DataGridViewRow>().Select(row => string.Join(" | ", row.Cells.Cast<DataGridViewCell>().Select(cell => cell.FormattedValue))));
                return lines;
            });
        }
    }
}
