/*
 * Builds cooking place tasks from products and their amounts, taken either from a prepared
 * register document or passed in directly, and shows them in a tab with one page per task.
 * ShowInTab picks a one-level or all-levels builder and builds the tasks. It then reuses the
 * control already open under an id made from date, department and build type, or makes a new one.
 * SetTasks stores the tasks and rebuilds the pages, each a read-only grid of products by
 * ingredients with a totals row. The print button reads the tasks SetTasks stored last and cuts
 * wide tasks into several reports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.PrintTemplates;
using Brarovo.UI.PrintTemplates.Reports.CookingPlaceTask;
using Brarovo.UI.Production;

namespace Brarovo.UI
{
    /// <summary>
    /// Cooking place tasks in a tab: one table per cooking place, products down, ingredients across, with totals.
    /// </summary>
    public class CookingPlaceTaskControl : UserControl
    {
        /// <summary>
        /// Ingredient columns per printed report: 19 ingredients give start offsets 0, 8 and 16, so
        /// reports of 8, 8 and 3 columns.
        /// </summary>
        private const int IngredientsPerPrintPage = 8;

        private TabControl tabTasks;
        private Button buttonPrint;
        private ICollection<CookingPlaceTask> tasks;

        public CookingPlaceTaskControl()
        {
            InitializeComponent();
        }

        public static void ShowInTab(PreparedRegisterDocument document)
        {
            // A null document shows nothing and gives no message.
            if (document == null)
            {
                return;
            }
            // Rows with no product or a null or zero amount are dropped; GetValueOrDefault turns
            // null into 0, so the Value read in the next line never meets null.
            var products = document.Items
                .Where(item => item.Product != null && item.Amount.GetValueOrDefault() != 0)
                .Select(item => new Pair<Product, decimal>(item.Product, item.Amount.Value));
            // With no receiving department the name is null, which string.Format writes as empty
            // in both the id and the caption.
            var department = document.DepartmentTo == null ? null : document.DepartmentTo.NameLocal;
            ShowInTab(document.DateIncoming, products, CookingPlaceTaskBuildType.OneLevel, department);
        }

        public static void ShowInTab(DateTime date, IEnumerable<Pair<Product, decimal>> productsAndProductionPlans, CookingPlaceTaskBuildType buildType, string department)
        {
            // Every build type other than AllLevels gets the one-level builder.
            ICookingPlaceTaskBuilder builder = buildType == CookingPlaceTaskBuildType.AllLevels
                ? new CookingPlaceTaskBuilderAllLevels()
                : new CookingPlaceTaskBuilderOneLevel();
            // ToList runs the lazy product sequence once, before the builder reads it.
            var builtTasks = builder.BuildTasks(date, productsAndProductionPlans.ToList(), department);
            // With no tasks built, an info message is shown and no tab is opened or refilled.
            if (builtTasks.Count == 0)
            {
                GuiUtil.ShowInfoMessage(MainFormInstance.MainForm, Resources.ConsolidatedOrderFormSelectedProductsDoesNotContainIngredients);
                return;
            }

            // The id holds the date without its time of day, so calls with the same day,
            // department and build type share one tab.
            var id = string.Format("CookingPlaceTask_{0:yyyyMMdd}_{1}_{2}", date, department, buildType);
            // A control found under the id is refilled in place; otherwise a new control is made.
            var control = TabManager.INSTANCE.GetControlById(id) as CookingPlaceTaskControl ?? new CookingPlaceTaskControl();
            control.SetTasks(builtTasks);
            // Trim drops the trailing space that an empty department leaves in the caption.
            var caption = string.Format("{0} {1:d} {2}", Resources.CookingPlaceTask, date, department).Trim();
            TabManager.INSTANCE.AddOrSelectPage(control, caption, id);
        }

        private void SetTasks(ICollection<CookingPlaceTask> builtTasks)
        {
            tasks = builtTasks;
            // Old pages go first, so a reused control shows only the new tasks.
            tabTasks.TabPages.Clear();
            foreach (var task in tasks)
            {
                var page = new TabPage(task.PlaceTypeName);
                page.Controls.Add(CreateTaskGrid(task));
                // The top-docked label is added after the fill-docked grid, so WinForms docks the
                // label first and the grid fills the rest of the page.
                page.Controls.Add(new Label
                {
                    Dock = DockStyle.Top,
                    AutoSize = true,
                    Padding = new Padding(4),
                    Text = string.Format("{0}: {1}    {2}: {3:d}    {4}: {5}",
                        Resources.CookingPlaceTaskReportPlaceType, task.PlaceTypeName,
                        Resources.CookingPlaceTaskReportDate, task.Date,
                        Resources.CookingPlaceTaskReportDepartment, task.Department)
                });
                tabTasks.TabPages.Add(page);
            }
        }

        private static List<Product> GetIngredients(CookingPlaceTask task)
        {
            // Each ingredient product appears once across all the task's products, in the order
            // first met; this order sets both the grid columns and the print split.
            return task.Products.SelectMany(item => item.Ingredients).Select(ingredient => ingredient.Product).Distinct().ToList();
        }

        private static DataGridView CreateTaskGrid(CookingPlaceTask task)
        {
            var ingredients = GetIngredients(task);
            var grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                BackgroundColor = System.Drawing.SystemColors.Window,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells
            };
            grid.Columns.Add("Product", "Product");
            grid.Columns.Add("Amount", "Amount");
            foreach (var ingredient in ingredients)
            {
                // Ingredient columns get an empty name and carry the ingredient's name only as
                // their header.
                grid.Columns.Add(string.Empty, ingredient.NameLocal);
            }
            grid.Columns.Add("Total", "Total");

            foreach (var item in task.Products)
            {
                var cells = new List<object> { item.Product.NameLocal, item.Amount };
                // Each ingredient cell holds the amount of the first matching ingredient of the
                // product, or null (an empty cell) when the product does not use it.
                cells.AddRange(ingredients.Select(ingredient => (object)item.Ingredients.FirstOrDefault(i => Equals(i.Product, ingredient))?.Amount));
                cells.Add(item.GetTotal());
                grid.Rows.Add(cells.ToArray());
            }

            // The totals row leaves the Amount column empty and fills the ingredient columns from
            // TotalForIngredient; its last cell adds up the row totals.
            var totals = new List<object> { "Total", null };
            totals.AddRange(ingredients.Select(ingredient => (object)task.TotalForIngredient(ingredient)));
            totals.Add(task.Products.Sum(item => item.GetTotal()));
            // Rows.Add returns the new row's index, which picks the row to bold.
            var totalRow = grid.Rows[grid.Rows.Add(totals.ToArray())];
            totalRow.DefaultCellStyle.Font = new System.Drawing.Font(grid.Font, System.Drawing.FontStyle.Bold);
            foreach (DataGridViewColumn column in grid.Columns)
            {
                // With sorting off, the totals row stays below the product rows.
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                // Shows up to three decimals and no trailing zeros: 1.5 shows as "1.5" and 2.000
                // as "2".
                column.DefaultCellStyle.Format = "0.###";
            }
            return grid;
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            var reports = new List<CookingPlaceTaskReport>();
            foreach (var task in tasks)
            {
                var ingredients = GetIngredients(task);
                // A task with at most 8 ingredients goes into one report that keeps all of its
                // columns.
                if (ingredients.Count <= IngredientsPerPrintPage)
                {
                    reports.Add(new CookingPlaceTaskReport(task));
                    continue;
                }
                var products = task.Products.Select(item => item.Product).ToList();
                for (var start = 0; start < ingredients.Count; start += IngredientsPerPrintPage)
                {
                    // Each part holds all the task's products and the next slice of up to 8
                    // ingredients.
                    reports.Add(new CookingPlaceTaskReport(task, products, ingredients.Skip(start).Take(IngredientsPerPrintPage).ToList()));
                }
            }
            PrintTemplateProvider.Instance.ShowReport(new CookingPlaceTaskTemplateContainer(reports), false);
        }

        private void InitializeComponent()
        {
            tabTasks = new TabControl { Dock = DockStyle.Fill };
            buttonPrint = new Button { Text = "Print", AutoSize = true };
            buttonPrint.Click += buttonPrint_Click;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            buttons.Controls.Add(buttonPrint);
            Controls.Add(tabTasks);
            Controls.Add(buttons);
            Name = "CookingPlaceTaskControl";
        }
    }
}
