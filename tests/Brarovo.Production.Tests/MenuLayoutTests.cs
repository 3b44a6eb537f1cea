/*
 * Exports the menu layout of a stored register from the list's row menu into a temp file, then
 * checks the sheet and the export counters in the config file.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Brarovo.Data;
using Xunit;
using static Brarovo.Production.Tests.App;

namespace Brarovo.Production.Tests
{
    /// <summary>
    /// The menu layout export of a register.
    /// </summary>
    public class MenuLayoutTests
    {
        [Fact]
        public void ListRowMenuWritesTheLayoutOfTheRegister()
        {
            using (var app = new App())
            {
                // Stew for 10 in the morning gives beef 0.2 x 10 = 2 kg, and the 5 lunch portions
                // make 15 x 0.2 = 3 kg at 9, costing 27; carrots add 0.38 + 1.5 + 0.19 = 2.07 kg
                // at 0.5, costing 1.035.
                Stored("5", DateTime.Today.AddDays(1), "Cafe", DocumentStatus.PROCESSED, ("301", 10m, "Morning"), ("302", 20m, "Lunch"), ("301", 5m, "Lunch"));
                var file = TempFile();
                // Two windows come in turn: the save-as dialog and the message that the file was
                // saved.
                var asked = Answer(() => ClickMenu(Get<GridView>(app.OpenList(), "gridViewControl"), "Menu layout"), SaveAs(file), Press(DialogResult.OK));
                Assert.Equal(2, asked.Count);
                Assert.Contains("The file has been saved", asked[1]);
                var rows = Sheet(file);
                Assert.Equal("Количество питающихся | 20 чел", rows[2]);
                Assert.Equal(new[] { "Morning", "Beef stew | portion | 10", "Beef | kg | 0.2 | 2", "Beef bones | kg | 0.04 | 0.4", "Carrots | kg | 0.038 | 0.38" }, rows.Skip(4).Take(5));
                var lunch = Array.IndexOf(rows, "Lunch");
                Assert.Equal(new[] { "Vegetable soup | portion | 20", "Beef bones | kg | 0.125 | 2.5", "Carrots | kg | 0.075 | 1.5" }, rows.Skip(lunch + 1).Take(3));
                Assert.Contains("Beef stew | portion | 5", rows.Skip(lunch));
                Assert.Contains("Beef, kg | 3 | 9 | 27", rows);
                Assert.Contains("Carrots, kg | 2.07 | 0.5 | 1.035", rows);
                Assert.Contains("Итого | 38.4446", rows);
                // The total of 38.4446 spread over 20 diners gives 1.92223.
                Assert.Contains("Расчетная стоимость на одного | 1.92223", rows);

                // After one successful export, both the total and the successful counters stand at
                // 1.
                var config = System.IO.File.ReadAllText(System.IO.Path.Combine(Brarovo.Common.Properties.Settings.Default.HomePath, "config", "MenuLayoutReport.config.xml"));
                Assert.Contains("<TotalExportsCount>1</TotalExportsCount>", config);
                Assert.Contains("<SuccessfulExportsCount>1</SuccessfulExportsCount>", config);
            }
        }
    }
}
