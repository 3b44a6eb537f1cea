/*
 * Builds a menu layout for a prepared register and saves it as an Excel workbook at a path the
 * user picks. Export drives the flow. CreateDataModel loads station charts and cost prices from
 * the services, breaks each dish down to its deepest ingredients and totals them per product. A
 * save dialog then picks the path, and Write lays out the title, the top grid, the bottom grid and
 * the signature blocks. A failed load or an exception is tracked as an error, a finished save as a
 * success, and a cancelled dialog as neither.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.Production;
using ClosedXML.Excel;

namespace Brarovo.UI.MenuLayoutReport
{
    /// <summary>
    /// Writes the menu layout of a prepared register to an .xlsx file: per session its dishes with their ingredients,
    /// then the day's ingredients with their cost. The number of people is the largest amount of a register row
    /// (every person gets one portion of each dish of the day).
    /// </summary>
    public class MenuLayoutExporter
    {
        public void Export(PreparedRegisterDocument document)
        {
            var config = MenuLayoutConfig.Instance;
            // Usage is tracked before anything else, so every call counts, including the ones that
            // end in a cancel or an error.
            config.TrackUsage();
            try
            {
                var dataModel = CreateDataModel(document);
                // A null model means a service load failed; the export stops after recording the
                // error.
                if (dataModel == null)
                {
                    config.TrackError();
                    return;
                }
                string fileName;
                // The proposed name is the configured file name, a space and the register date as
                // dd.MM.yyyy.
                using (var dialog = new SaveFileDialog
                {
                    Title = GuiCommon.Properties.Resources.ExcelExportDialogTitle,
                    Filter = GuiCommon.Properties.Resources.ExcelExportFileFilter,
                    DefaultExt = "xlsx",
                    FileName = string.Format("{0} {1:dd.MM.yyyy}.xlsx", config.FileName, dataModel.Date)
                })
                {
                    // Cancelling returns from inside the try, so neither success nor error is
                    // tracked.
                    if (dialog.ShowDialog(MainFormInstance.MainForm) != DialogResult.OK)
                    {
                        return;
                    }
                    fileName = dialog.FileName;
                }
                // Write runs after the dialog is disposed; any exception it throws is caught below
                // and shown as its message.
                Write(dataModel, config, fileName);
                config.TrackSuccess();
                GuiUtil.ShowInfoMessage(MainFormInstance.MainForm, string.Format(GuiCommon.Properties.Resources.ExcelExportSavedMessage, fileName));
            }
            catch (Exception exception)
            {
                config.TrackError();
                GuiUtil.ShowErrorMessage(MainFormInstance.MainForm, exception.Message);
            }
        }

        private static MenuLayoutDataModel CreateDataModel(PreparedRegisterDocument document)
        {
            // Only rows with a product and a non-zero amount count; a null amount becomes 0 and is
            // dropped, so later reads of Amount.Value always find a value.
            var items = document.Items.Where(item => item.Product != null && item.Amount.GetValueOrDefault() != 0).ToList();
            // Each distinct product is asked for once.
            var charts = LoadStationCharts(document.DateIncoming, items.Select(item => item.Product).Distinct().ToList());
            if (charts == null)
            {
                return null;
            }

            // Groups by session, then by product: rows of the same product within a session become
            // one dish whose amount is their sum and whose unit is the first row's. For example,
            // two soup rows of 20 and 10 give one dish of 30.
            var sessions = items
                .GroupBy(item => item.Session)
                .Select(session => new MenuLayoutTopGridSessionRecord(session.Key, session
                    .GroupBy(item => item.Product)
                    .Select(dish => CreateDishRecord(dish.Key, dish.Sum(item => item.Amount.Value), dish.First().AmountUnit, charts))
                    .ToList()))
                .ToList();

            // Ingredient totals across all sessions and dishes, keyed by product; these keys drive
            // the cost price lookup and the bottom grid.
            var amounts = sessions
                .SelectMany(session => session.Dishes)
                .SelectMany(dish => dish.Ingredients)
                .GroupBy(ingredient => ingredient.Product)
                .ToDictionary(ingredient => ingredient.Key, ingredient => ingredient.Sum(i => i.AmountPerAllPeople));
            var costPrices = LoadCostPrices(document.DateIncoming, amounts.Keys.ToList());
            if (costPrices == null)
            {
                return null;
            }

            // The bottom grid is sorted by local name, and each cost sum is the total amount times
            // the cost price: 4.5 at 80 gives 360. Indexing costPrices throws for a product the
            // service returned no price for, and Export reports that exception.
            var bottomGridRecords = amounts
                .OrderBy(amount => amount.Key.NameLocal)
                .Select(amount => new MenuLayoutBottomGridRecord(amount.Key, amount.Value, costPrices[amount.Key], amount.Value * costPrices[amount.Key]))
                .ToList();
            var totalSum = bottomGridRecords.Sum(record => record.CostSum);
            // The people count is the largest row amount rounded up: rows of 12.5 and 30 give 30,
            // and a single row of 12.5 gives 13. With no rows, DefaultIfEmpty yields 0.
            var peopleCount = (int)Math.Ceiling(items.Select(item => item.Amount.Value).DefaultIfEmpty().Max());
            // The settings currency is passed twice, once for the cost column header and once for
            // the totals' number format.
            var currency = ServiceClientFactory.SettingsService.GetSettings().CallSync().Currency;

            // Zero people gives a cost per person of 0 instead of a division by zero.
            return new MenuLayoutDataModel(document.DateIncoming, peopleCount, sessions, bottomGridRecords, totalSum, currency, currency,
                peopleCount == 0 ? 0 : totalSum / peopleCount);
        }

        private static List<StationChartExtended> LoadStationCharts(DateTime date, List<Product> products)
        {
            // Every product is paired with 1m in the request; AsyncCallHelper.Call reports whether
            // the call completed, and the value is taken only then, otherwise null stops the
            // export.
            var loader = ServiceClientFactory.ProductionService.GetStationCardList(date, products.Select(product => new Pair(product, 1m)).ToList());
            var asyncHelper = new AsyncCallHelper<List<StationChartExtended>>(MainFormInstance.MainForm);
            return asyncHelper.Call(loader) ? asyncHelper.Value : null;
        }

        private static MenuLayoutTopGridDishRecord CreateDishRecord(Product dish, decimal amount, MeasureUnit unit, List<StationChartExtended> charts)
        {
            var perDish = new Dictionary<Product, decimal>();
            // Charts are matched to the dish by product equality, and the first match wins.
            var chart = charts.FirstOrDefault(stationChart => Equals(stationChart.Product, dish));
            if (chart == null || chart.Items.Count == 0)
            {
                // A dish without a chart, or with an empty one, counts as its own single
                // ingredient at 1 per dish, so its total equals the dish amount.
                perDish.Add(dish, 1m);
            }
            else
            {
                AddDeepestIngredients(chart.Items, perDish);
            }

            // Each ingredient's total is its per-dish amount times the dish amount, in the
            // ingredient's main unit: 0.15 per dish and 30 dishes give 4.5.
            var ingredients = perDish
                .Select(ingredient => new MenuLayoutTopGridIngredientRecord(ingredient.Key, ingredient.Value, ingredient.Value * amount, ingredient.Key.MainUnit))
                .ToList();
            // The unit from the register row wins; the dish's main unit fills in when the row had
            // none.
            return new MenuLayoutTopGridDishRecord(dish, amount, unit ?? dish.MainUnit, ingredients);
        }

        /// <summary>
        /// Walks a chart tree. An item with its own chart is replaced by that chart's items,
        /// recursively, and only leaf items add their AmountIn to the product's running total.
        /// Nested amounts are added as they stand, not scaled by the parent item's amount. The same
        /// product at several depths is summed: 0.1 directly and 0.05 in a sub-chart give 0.15.
        /// </summary>
        private static void AddDeepestIngredients(IEnumerable<StationChartItemExtended> chartItems, Dictionary<Product, decimal> perDish)
        {
            foreach (var chartItem in chartItems)
            {
                if (chartItem.Chart != null)
                {
                    AddDeepestIngredients(chartItem.Chart.Items, perDish);
                    continue;
                }
                decimal amount;
                // TryGetValue leaves amount at 0 for a product not seen yet, so the first add
                // starts from zero.
                perDish.TryGetValue(chartItem.Product, out amount);
                perDish[chartItem.Product] = amount + chartItem.AmountIn;
            }
        }

        private static Dictionary<Product, decimal> LoadCostPrices(DateTime date, List<Product> products)
        {
            try
            {
                // On failure this shows the cost price error message and returns null, which
                // Export records as an error without showing a second message.
                return ServiceClientFactory.StoreService.GetCostPrices(date, products).CallSync();
            }
            catch (Exception)
            {
                GuiUtil.ShowErrorMessage(MainFormInstance.MainForm, Resources.MenuLayoutExporterGetProductCostPriceError);
                return null;
            }
        }

        private static void Write(MenuLayoutDataModel dataModel, MenuLayoutConfig config, string fileName)
        {
            using (var workbook = new XLWorkbook())
            {
                // The workbook's default font comes from the config; the title and signature
                // captions below are sized relative to it (+3 and -3).
                workbook.Style.Font.FontName = config.FontName;
                workbook.Style.Font.FontSize = config.FontSize;
                var sheet = workbook.Worksheets.Add("MenuLayout");
                // The four configured widths go to columns 1 to 4, each divided by 7.0 before it
                // is set.
                var widths = new[] { config.Column1Width, config.Column2Width, config.Column3Width, config.Column4Width };
                for (var column = 0; column < widths.Length; column++)
                {
                    sheet.Column(column + 1).Width = widths[column] / 7.0;
                }

                // Rows run as follows: the title on row 1, the date on row 3, the people count on
                // row 4 and the top grid header on row 6.
                var row = 1;
                sheet.Cell(row, 1).Value = config.TextHeader;
                sheet.Range(row, 1, row, 4).Merge().Style.Font.SetBold().Font.SetFontSize(config.FontSize + 3)
                    .Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                row += 2;
                sheet.Cell(row, 1).Value = config.TextDate;
                sheet.Cell(row, 2).Value = dataModel.Date.ToString("dd.MM.yyyy");
                row++;
                sheet.Cell(row, 1).Value = config.TextTotalPeopleAmount;
                sheet.Cell(row, 2).Value = dataModel.TotalPeopleCount + " " + config.TextPersonAbbr;
                row += 2;

                var topGridStart = row;
                // Header row: the dish caption, an empty unit caption, the per-dish amount and the
                // total amount.
                SetRow(sheet, row, config.TextDishesHeader, string.Empty, config.TextPerDishAmount, config.TextTotalAmount);
                SetHeaderStyle(sheet.Range(row, 1, row, 4), config.TopGridHeaderColorValue);
                foreach (var session in dataModel.TopGridRecords)
                {
                    row++;
                    sheet.Cell(row, 1).Value = session.SessionName;
                    // Each session becomes a merged, bold, centered band across the four columns.
                    var sessionRange = sheet.Range(row, 1, row, 4).Merge();
                    sessionRange.Style.Font.SetBold().Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                    Fill(sessionRange, config.SessionColorValue);
                    foreach (var dish in session.Dishes)
                    {
                        row++;
                        // A dish row leaves the per-dish column empty and puts the dish amount in
                        // the total column.
                        SetRow(sheet, row, dish.Dish.NameLocal, UnitName(dish.Unit), null, dish.Amount);
                        sheet.Range(row, 1, row, 4).Style.Font.SetBold();
                        Fill(sheet.Range(row, 1, row, 4), config.DishColorValue);
                        foreach (var ingredient in dish.Ingredients)
                        {
                            row++;
                            // Ingredient rows are indented under their dish and show the per-dish
                            // and the all-people amounts.
                            SetRow(sheet, row, ingredient.Product.NameLocal, UnitName(ingredient.Unit), ingredient.AmountPerDish, ingredient.AmountPerAllPeople);
                            sheet.Cell(row, 1).Style.Alignment.SetIndent(1);
                        }
                    }
                }
                // Borders cover the top grid from its header to its last row. The three-decimal
                // format starts below the header, so the header text keeps its own formatting.
                SetBorders(sheet.Range(topGridStart, 1, row, 4));
                sheet.Range(topGridStart + 1, 3, row, 4).Style.NumberFormat.Format = "0.000";
                row += 2;

                var bottomGridStart = row;
                // The cost header text is a format string that receives the currency.
                SetRow(sheet, row, config.TextBotGridProductHeader, config.TextBotGridAmountHeader,
                    string.Format(config.TextBotGridCostHeader, dataModel.CurrencyForHeader), config.TextBotGridCostSumHeader);
                SetHeaderStyle(sheet.Range(row, 1, row, 4), config.BotGridHeaderColorValue);
                sheet.Row(row).Height = config.BotGridHeaderRowHeight;
                foreach (var record in dataModel.BottomGridRecords)
                {
                    row++;
                    // The product column holds the name and the main unit, joined by a comma.
                    SetRow(sheet, row, record.Product.NameLocal + ", " + UnitName(record.Product.MainUnit), record.Amount, record.Cost, record.CostSum);
                }
                // Amounts get three decimals; cost and cost sum get two.
                sheet.Range(bottomGridStart + 1, 2, row, 2).Style.NumberFormat.Format = "0.000";
                sheet.Range(bottomGridStart + 1, 3, row, 4).Style.NumberFormat.Format = "0.00";
                row++;
                // The total row and the cost-per-person row follow directly after the products.
                SetRow(sheet, row, config.TextBotGridTotalSum, null, null, dataModel.BottomGridTotalSum);
                sheet.Range(row, 1, row, 4).Style.Font.SetBold();
                row++;
                SetRow(sheet, row, config.TextBotGridCostPerPerson, null, null, dataModel.CalculatedPricePerPerson);
                Fill(sheet.Range(row, 1, row, 4), config.AveragePriceColorValue);
                // Column 4 of the last two rows gets a number format with the currency as a quoted
                // literal, so 1234.5 shows as 1,234.50 followed by the currency. Replace doubles
                // any quote in the currency text so it cannot end the literal early.
                sheet.Range(row - 1, 4, row, 4).Style.NumberFormat.Format = "#,##0.00\" " + dataModel.CurrencyForTotals.Replace("\"", "\"\"") + "\"";
                SetBorders(sheet.Range(bottomGridStart, 1, row, 4));
                row++;

                // Four signature blocks, each starting two rows further down: a caption in column
                // 1 with a line under columns 2 to 4, and below it a smaller caption row.
                foreach (var sign in new[] { config.TextSign1, config.TextSign2, config.TextSign3, config.TextSign4 })
                {
                    row += 2;
                    sheet.Cell(row, 1).Value = sign;
                    sheet.Range(row, 2, row, 4).Style.Border.SetBottomBorder(XLBorderStyleValues.Thin);
                    row++;
                    sheet.Cell(row, 2).Value = config.TextSign;
                    sheet.Cell(row, 3).Value = config.TextSignMeaning;
                    sheet.Range(row, 3, row, 4).Merge();
                    sheet.Range(row, 2, row, 4).Style.Font.SetFontSize(config.FontSize - 3).Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                }

                // The file is written inside the using, before the workbook is disposed.
                workbook.SaveAs(fileName);
            }
        }

        private static string UnitName(MeasureUnit unit)
        {
            return unit == null ? string.Empty : unit.NameLocal;
        }

        private static void SetRow(IXLWorksheet sheet, int row, params object[] values)
        {
            // Values go into columns 1, 2, … of the row in order; a null entry gives a blank cell,
            // which is how dish and total rows skip columns.
            for (var column = 0; column < values.Length; column++)
            {
                sheet.Cell(row, column + 1).Value = XLCellValue.FromObject(values[column]);
            }
        }

        private static void SetHeaderStyle(IXLRange range, System.Drawing.Color color)
        {
            range.Style.Font.SetBold()
                .Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center)
                .Alignment.SetVertical(XLAlignmentVerticalValues.Center)
                .Alignment.SetWrapText();
            Fill(range, color);
        }

        private static void Fill(IXLRange range, System.Drawing.Color color)
        {
            // A color with alpha 0, such as Color.Empty, leaves the range without a fill, so a
            // transparent configured color means no fill.
            if (color.A != 0)
            {
                range.Style.Fill.BackgroundColor = XLColor.FromColor(color);
            }
        }

        private static void SetBorders(IXLRange range)
        {
            // Thin borders go both around the range and between its cells.
            range.Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin).Border.SetInsideBorder(XLBorderStyleValues.Thin);
        }
    }
}
