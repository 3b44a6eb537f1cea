/*
 * Calls the menu request export directly on a loaded register, fills its settings dialog, then
 * reads the written sheet. A second test shows that a register without a department is turned down
 * with a message and the call returns false.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.UI.MenuRequest;
using Xunit;
using static Brarovo.Production.Tests.App;

namespace Brarovo.Production.Tests
{
    /// <summary>
    /// The menu request export, tried behind its licence check through MenuRequestExportGrid.ShowSettingDialog.
    /// </summary>
    public class MenuRequestTests
    {
        [Fact]
        public void ExportWritesTheHeaderTheSessionsAndTheIngredientsPerDish()
        {
            using (new App())
            {
                // The two lunch rows of dish 302 add up to 20 portions, and the morning has 10
                // portions of dish 301.
                var register = Load(Stored("5", DateTime.Today.AddDays(1), "Cafe", DocumentStatus.PROCESSED, ("301", 10m, "Morning"), ("302", 12m, "Lunch"), ("302", 8m, "Lunch")).Id);
                var file = TempFile();
                var exported = false;
                using (var grid = new MenuRequestExportGrid())
                {
                    // Three windows come in turn: the settings dialog filled below, the save-as
                    // dialog and the saved-file message.
                    var asked = Answer(() => exported = grid.ShowSettingDialog(register), dialog =>
                    {
                        Get<TextBox>(dialog, "textOrganization").Text = "Brarovo Ltd";
                        Get<TextBox>(dialog, "textBusinessCode").Text = "0123";
                        Get<TextBox>(dialog, "textLeaderName").Text = "A. Leader";
                        Get<TextBox>(dialog, "textResponsiblePerson").Text = "B. Cook";
                        var sessions = Get<DataGridView>(dialog, "gridSessions");
                        // Cells 1 and 2 hold 10 and 5 for the morning and 20 and 3 for lunch;
                        // their products, 50 and 60, add up to the total of 110.
                        sessions.Rows[0].Cells[1].Value = 10;
                        sessions.Rows[0].Cells[2].Value = 5m;
                        sessions.Rows[1].Cells[1].Value = 20;
                        sessions.Rows[1].Cells[2].Value = 3m;
                        Get<Button>(dialog, "buttonOk").PerformClick();
                    }, SaveAs(file), Press(DialogResult.OK));
                    Assert.Equal(3, asked.Count);
                    Assert.True(exported);
                    Assert.Contains("The file has been saved", asked[2]);
                }
                // The export leaves the register's own item amounts as they were.
                Assert.Equal(new decimal?[] { 10m, 12m, 8m }, register.Items.Select(item => item.Amount));
                var rows = Sheet(file);
                Assert.Contains("Head | A. Leader | MENU REQUISITION No. 5 | OKUD form | 0504202", rows);
                Assert.Contains(rows, row => row.EndsWith("Organization | Brarovo Ltd | OKPO | 0123"));
                Assert.Contains("Recipient categories | Planned cost | Department | Cafe", rows);
                Assert.Contains("Financially responsible person | B. Cook", rows);
                Assert.Contains("Morning | 5 | 10 | 50 | 50", rows);
                Assert.Contains("Lunch | 3 | 20 | 60 | 60", rows);
                Assert.Contains("Total | 110 | 110", rows);
                Assert.Contains("Name | Code |   | Morning | Lunch | To issue", rows);
                Assert.Contains("Number of portions | 10 | 20 | 30", rows);
                // Beef comes only from the morning dish: 0.2 x 10 = 2 kg.
                Assert.Contains("Beef | 101 | kg | 2 | 2", rows);
                Assert.Contains("Butter | 107 | kg | 0.125 | 0.125", rows);
                // Carrots take 0.38 in the morning and 0.075 x 20 = 1.5 at lunch, so 1.88 is to be
                // issued.
                Assert.Contains("Carrots | 104 | kg | 0.38 | 1.5 | 1.88", rows);
            }
        }

        [Fact]
        public void ARegisterWithoutDepartmentIsRefused()
        {
            using (new App())
            {
                // Only an id, a date and a number are set, so the register has no department.
                var register = new PreparedRegisterDocument(Guid.NewGuid(), DateTime.Today, "1");
                using (var grid = new MenuRequestExportGrid())
                {
                    var exported = true;
                    // The only window is the refusal message, answered with OK, and
                    // ShowSettingDialog returns false.
                    var asked = Answer(() => exported = grid.ShowSettingDialog(register), Press(DialogResult.OK));
                    Assert.False(exported);
                    Assert.Contains("The department is not selected.", Assert.Single(asked));
                }
            }
        }
    }
}
