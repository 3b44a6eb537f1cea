/*
 * Exercises the prepared register pages through a live App host: the document list, the editor
 * tab, the row menu, saving and its checks, the printouts and Excel export, the ingredient
 * transfer, the store transactions and the creator that builds registers. Each test seeds
 * documents with Stored, drives the controls the user would, answers any dialog through Answer and
 * checks both the screen and what the document service saved. The private helpers reach grid rows,
 * panels and row styles by control name, so they rely on the forms keeping those names. Disposing
 * the App closes every test's state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Brarovo.Data;
using Brarovo.Framework.UI.Common;
using Brarovo.UI;
using Brarovo.UI.Common;
using Brarovo.UI.PreparedRegisters;
using Xunit;
using static Brarovo.Production.Tests.App;

namespace Brarovo.Production.Tests
{
    /// <summary>
    /// The prepared register page: list, editor, save, printouts, Excel, transfer, transactions, creator.
    /// </summary>
    public class PreparedRegisterTests
    {
        /// <summary>
        /// Computed once when the class loads. Registers dated tomorrow show in the list's default
        /// period, which the Open helper needs, and stay outside the closed period that
        /// SaveRefusesAnEmptyNumberAndTheClosedPeriod hits.
        /// </summary>
        private static readonly DateTime Tomorrow = DateTime.Today.AddDays(1);

        [Fact]
        public void ListShowsTheRegistersOfThePeriod()
        {
            using (var app = new App())
            {
                // Each tuple is a row: product code, amount and session.
                Stored("7", DateTime.Today, "Cafe", DocumentStatus.PROCESSED, ("301", 10m, "Lunch"));
                // Three months back puts register 8 outside the default period, so it is missing
                // from the first check and appears only once DateFrom moves back four months.
                Stored("8", DateTime.Today.AddMonths(-3), "Restaurant", DocumentStatus.PENDING);
                Stored("9", DateTime.Today, "Cafe", DocumentStatus.DELETED);
                Stored("10", DateTime.Today, "Cafe", DocumentStatus.PENDING);
                var list = app.OpenList();
                var view = Get<GridView>(list, "gridViewControl");

                // Numbers sorts as strings, so "10" comes before "7" because '1' sorts before '7'.
                // The deleted register 9 is still listed, only styled differently.
                Assert.Equal(new[] { "10", "7", "9" }, Numbers(view));
                var handle = Handle(view, "7");
                Assert.Equal("Cafe", view.GetRowCellDisplayText(handle, "DepartmentToAsString"));
                Assert.Equal("Processed", view.GetRowCellDisplayText(handle, "StatusText"));
                // Each status gets its own look: pending rows are blue, while deleted rows are
                // gray and struck through.
                Assert.Equal(System.Drawing.Color.Blue, Style(view, Handle(view, "10")).ForeColor);
                Assert.Equal(System.Drawing.Color.Gray, Style(view, Handle(view, "9")).ForeColor);
                Assert.True(Style(view, Handle(view, "9")).Font.Strikeout);

                // Setting DateFrom reloads the list on its own, with no refresh click.
                Get<PeriodControl>(list, "periodControl").DateFrom = DateTime.Today.AddMonths(-4);
                Assert.Equal(new[] { "10", "7", "8", "9" }, Numbers(view));
            }
        }

        [Fact]
        public void NewOpensAnEmptyRegisterInATab()
        {
            using (var app = new App())
            {
                // With no register stored, the new register gets the number 1 and a single empty
                // row for typing.
                Click(app.OpenList(), "buttonNew");

                var form = Assert.IsType<PreparedRegisterForm>(CurrentTab);
                Assert.Equal("Preparation register", CurrentCaption);
                Assert.Null(Assert.Single(Rows(form)).Product);
                Assert.Equal("1", Get<TextEdit>(form, "textDocumentNumber").Text);
                var departments = Get<ComboBoxEdit>(form, "comboDepartmentTo");
                // The department combo offers every department, and the first one is preselected.
                Assert.Equal(new[] { "Cafe", "Restaurant" }, departments.Properties.Items.Cast<object>().Select(d => d.ToString()));
                Assert.Equal("Cafe", departments.SelectedItem.ToString());
            }
        }

        [Fact]
        public void OpenShowsTheSavedRegisterAndApplyKeepsItsDateAndProcessed()
        {
            using (var app = new App())
            {
                // The nine o'clock time checks that the editor and Apply keep the time of day as
                // well as the date.
                var date = Tomorrow.AddHours(9);
                var stored = Stored("5", date, "Cafe", DocumentStatus.PROCESSED, ("303", 12m, "Morning"));
                var list = app.OpenList();
                // The list holds only this register, so Open acts on the row it focuses.
                ClickMenu(Get<GridView>(list, "gridViewControl"), "Open");

                var form = Assert.IsType<PreparedRegisterForm>(CurrentTab);
                Assert.Equal(stored.DocumentFullCaption, CurrentCaption);
                Assert.Equal("5", Get<TextEdit>(form, "textDocumentNumber").Text);
                Assert.Equal(date, Get<DateEdit>(form, "dateEditDate").DateTime);
                Assert.True(Get<CheckEdit>(form, "checkEditProcessed").Checked);
                Assert.Equal("Pancakes", Rows(form)[0].Product.NameLocal);

                // Apply saves without closing the tab, and the test then reloads the document from
                // the service to compare.
                Panel(form).ButtonApply.PerformClick();
                var saved = Load(stored.Id);
                Assert.Equal(date, saved.DateIncoming);
                Assert.Equal(DocumentStatus.PROCESSED, saved.Status);
                Assert.Equal(12m, Assert.Single(saved.Items).Amount);
            }
        }

        [Fact]
        public void CopyOpensACopyOfTheFocusedRegister()
        {
            using (var app = new App())
            {
                // The copy takes the next free number: with register 5 stored, it gets 6.
                var stored = Stored("5", Tomorrow, "Cafe", DocumentStatus.PROCESSED, ("303", 12m, "Morning"), ("302", 4m, "Lunch"));
                Click(app.OpenList(), "buttonCopy");

                var form = Assert.IsType<PreparedRegisterForm>(CurrentTab);
                // A different tab id shows that the copy opens as a new document and not as the
                // stored one.
                Assert.NotEqual(stored.Id.ToString(), TabManager.INSTANCE.GetCurrentTabId());
                Assert.Equal("6", Get<TextEdit>(form, "textDocumentNumber").Text);
                Assert.Equal("Cafe", Get<ComboBoxEdit>(form, "comboDepartmentTo").SelectedItem.ToString());
                // The grid always ends with an empty row for typing, so rows without a product are
                // skipped before comparing.
                Assert.Equal(new[] { "Pancakes", "Vegetable soup" }, Rows(form).Where(row => row.Product != null).Select(row => row.Product.NameLocal));
                Assert.Equal(new[] { "Morning", "Lunch" }, Rows(form).Where(row => row.Product != null).Select(row => row.Session));
            }
        }

        [Fact]
        public void EditingOffersDishesModifiersAndPreparedAddsARowAndTakesTheMainUnit()
        {
            using (var app = new App())
            {
                Click(app.OpenList(), "buttonNew");
                var form = (PreparedRegisterForm)CurrentTab;
                var view = Get<GridView>(form, "gridViewPrepared");

                var completion = (RepositoryItemBrarovoCompletion)Get<GridColumn>(form, "columnProduct").ColumnEdit;
                // Asks the product completion for every item it offers with an empty filter, and
                // turns each item back into a Product to read its type.
                var offered = completion.DataModel.GetItems(string.Empty, false).Select(completion.DataModel.GetValue).Cast<Product>().ToList();
                Assert.Equal("DISH DISH DISH MODIFIER PREPARED PREPARED PREPARED PREPARED", string.Join(" ", offered.Select(p => p.Type)));
                var codes = ((RepositoryItemBrarovoCompletion)Get<GridColumn>(form, "columnProductId").ColumnEdit).DataModel;
                // Lookup by code needs the whole code: "10" finds nothing, though product 101
                // exists.
                Assert.Empty(codes.GetItems("10", false));
                Assert.Equal("Beef", ((Product)codes.GetValue(Assert.Single(codes.GetItems("101", false)))).NameLocal);
                var sessions = Get<DevExpress.XtraEditors.Repository.RepositoryItemComboBox>(form, "repositoryItemComboBoxEditSession").Items.Cast<string>();
                Assert.Contains("Morning", sessions);
                Assert.Contains("Lunch", sessions);

                // Picking the product fills its main unit (portion) into the row, and the grid
                // then appends a new empty row, so two rows follow.
                Type(view, 0, Get<GridColumn>(form, "columnProduct"), Product("302"));
                Type(view, 0, Get<GridColumn>(form, "columnAmount"), 20m);

                var rows = Rows(form);
                Assert.Equal(2, rows.Count);
                Assert.Equal("Vegetable soup", rows[0].Product.NameLocal);
                Assert.Equal(20m, rows[0].Amount);
                Assert.Equal("portion", rows[0].AmountUnit.NameLocal);
                Assert.Null(rows[1].Product);
            }
        }

        [Fact]
        public void RowMenuCopiesCutsPastesDeletesAndSetsSessions()
        {
            using (var app = new App())
            {
                Stored("5", Tomorrow, "Cafe", DocumentStatus.PENDING, ("303", 12m, "Morning"), ("302", 4m, "Lunch"));
                ClickMenu(Get<GridView>(app.OpenList(), "gridViewControl"), "Open");
                var form = (PreparedRegisterForm)CurrentTab;
                var view = Get<GridView>(form, "gridViewPrepared");
                // Reads the rows with products as "name session", so the trailing empty row drops
                // out.
                Func<IEnumerable<string>> names = () => Rows(form).Where(row => row.Product != null).Select(row => row.Product.NameLocal + " " + row.Session);

                // Rows 0 and 1 hold Pancakes and Vegetable soup, and row 2 is the empty row.
                // Pasting there appends the copied Pancakes row.
                Select(view, 0);
                ClickMenu(view, "Copy");
                Select(view, 2);
                ClickMenu(view, "Paste");
                Assert.Equal(new[] { "Pancakes Morning", "Vegetable soup Lunch", "Pancakes Morning" }, names());

                Select(view, 0, 1);
                // The handler fills the session dialog and accepts it. The returned list holds one
                // entry per dialog shown, so Single shows that exactly one dialog appeared.
                var dialogs = Answer(() => ClickMenu(view, "Set session"), dialog =>
                {
                    dialog.Controls.Find("comboBoxSession", true).Single().Text = "Dinner";
                    dialog.DialogResult = DialogResult.OK;
                });
                Assert.Single(dialogs);
                Assert.Equal(new[] { "Pancakes Dinner", "Vegetable soup Dinner", "Pancakes Morning" }, names());
                // A session typed in the dialog joins the combo's choices for later rows.
                Assert.Contains("Dinner", Get<DevExpress.XtraEditors.Repository.RepositoryItemComboBox>(form, "repositoryItemComboBoxEditSession").Items.Cast<string>());

                // Cutting row 0 removes the first Pancakes row. The second Pancakes row then moves
                // to row 1, where Delete removes it, which leaves only the soup.
                Select(view, 0);
                ClickMenu(view, "Cut");
                Select(view, 1);
                ClickMenu(view, "Delete");
                Assert.Equal(new[] { "Vegetable soup Dinner" }, names());
            }
        }

        [Fact]
        public void OkSavesTheRegisterWithRowsStoresDateAndStatusAndRefreshesTheList()
        {
            using (var app = new App())
            {
                var list = app.OpenList();
                Click(list, "buttonNew");
                var form = (PreparedRegisterForm)CurrentTab;
                var view = Get<GridView>(form, "gridViewPrepared");
                // Departments and stores are chosen as the entities the data layer returns, so the
                // saved references can be compared by name.
                Get<ComboBoxEdit>(form, "comboDepartmentTo").SelectedItem = Entity<DepartmentEntity>(d => d.NameLocal == "Cafe");
                Get<BaseEdit>(form, "completionStoreFrom").EditValue = Entity<Store>(s => s.NameLocal == "Cafe store");
                Get<BaseEdit>(form, "completionStoreTo").EditValue = Entity<Store>(s => s.NameLocal == "Bar");
                Get<DateEdit>(form, "dateEditDate").DateTime = Tomorrow.AddHours(8);
                Get<CheckEdit>(form, "checkEditProcessed").Checked = true;
                Type(view, 0, Get<GridColumn>(form, "columnProduct"), Product("301"));
                Type(view, 0, Get<GridColumn>(form, "columnAmount"), 10m);
                Type(view, 0, Get<GridColumn>(form, "columnSession"), "Banquet");

                // OK saves and closes the editor. No dialog must appear, and the list tab must
                // come back already showing the new register.
                var dialogs = Answer(Panel(form).ButtonOK.PerformClick);

                Assert.Empty(dialogs);
                Assert.IsType<PreparedRegisterManager>(CurrentTab);
                var listView = Get<GridView>(list, "gridViewControl");
                Assert.Equal(new[] { "1" }, Numbers(listView));
                // The saved id comes from the list row's DocumentID, so the check covers the row
                // the list shows and not only some saved document.
                var saved = Load(((ProductionListRecord)listView.GetRow(0)).DocumentID.Value);
                Assert.Equal(Tomorrow.AddHours(8), saved.DateIncoming);
                Assert.Equal(DocumentStatus.PROCESSED, saved.Status);
                Assert.Equal("Cafe", saved.DepartmentTo.NameLocal);
                Assert.Equal("Cafe store", saved.IngredientsStoreFrom.NameLocal);
                Assert.Equal("Bar", saved.IngredientsStoreTo.NameLocal);
                var item = Assert.Single(saved.Items);
                Assert.Equal(("Beef stew", 10m, "portion", "Banquet"), (item.Product.NameLocal, item.Amount.Value, item.AmountUnit.NameLocal, item.Session));

                Click(list, "buttonNew");
                // "Banquet" was only typed into a row, yet after saving it is offered in the next
                // new register.
                Assert.Contains("Banquet", Get<DevExpress.XtraEditors.Repository.RepositoryItemComboBox>(CurrentTab, "repositoryItemComboBoxEditSession").Items.Cast<string>());
            }
        }

        [Fact]
        public void SaveRefusesAnEmptyNumberAndTheClosedPeriod()
        {
            using (var app = new App())
            {
                Click(app.OpenList(), "buttonNew");
                var form = (PreparedRegisterForm)CurrentTab;
                var number = Get<TextEdit>(form, "textDocumentNumber");
                // A blank number is refused, so the check trims whitespace and does not only test
                // for an empty string.
                number.Text = " ";
                Assert.Contains("Enter the document number.", Assert.Single(Answer(Panel(form).ButtonApply.PerformClick, Press(DialogResult.OK))));
                number.Text = "1";
                // This date falls in a period the test data closes. The refusal names the closed
                // period and nothing reaches the service.
                Get<DateEdit>(form, "dateEditDate").EditValue = new DateTime(2025, 1, 31, 12, 0, 0);
                Assert.Contains("closed period", Assert.Single(Answer(Panel(form).ButtonApply.PerformClick, Press(DialogResult.OK))));
                Assert.Empty(ServiceClientFactory.DocumentService.GetDocumentListRecords(DocumentType.PREPARED_REGISTER, DateTime.MinValue, DateTime.MaxValue).CallSync());

                // A register already stored in the closed period opens read-only: OK, the
                // processed box and the grid are all disabled.
                var closed = Stored("5", new DateTime(2025, 1, 20, 10, 0, 0), "Cafe", DocumentStatus.PENDING, ("303", 12m, "Morning"));
                ChainCommonInstance.INSTANCE.OpenPreparedRegister(closed.Id);
                form = (PreparedRegisterForm)CurrentTab;
                Assert.False(Panel(form).ButtonOK.Enabled);
                Assert.False(Get<CheckEdit>(form, "checkEditProcessed").Enabled);
                Assert.False(Get<GridView>(form, "gridViewPrepared").OptionsBehavior.Editable);
            }
        }

        [Fact]
        public void SavingAnEmptyProcessedRegisterAsksAndSavesItUnprocessed()
        {
            using (var app = new App())
            {
                Click(app.OpenList(), "buttonNew");
                var form = (PreparedRegisterForm)CurrentTab;
                Get<CheckEdit>(form, "checkEditProcessed").Checked = true;

                // A processed register with no product rows triggers a question. Answering No
                // cancels the save.
                var asked = Answer(Panel(form).ButtonApply.PerformClick, Press(DialogResult.No));
                Assert.Contains("no rows with products", Assert.Single(asked));
                Assert.Empty(ServiceClientFactory.DocumentService.GetDocumentListRecords(DocumentType.PREPARED_REGISTER, DateTime.MinValue, DateTime.MaxValue).CallSync());

                // Answering Yes saves the register as pending and clears the processed box on the
                // form, so the saved status matches the screen.
                Answer(Panel(form).ButtonApply.PerformClick, Press(DialogResult.Yes));
                var record = Assert.Single(ServiceClientFactory.DocumentService.GetDocumentListRecords(DocumentType.PREPARED_REGISTER, DateTime.MinValue, DateTime.MaxValue).CallSync());
                Assert.Equal(DocumentStatus.PENDING, record.Status);
                Assert.False(Get<CheckEdit>(form, "checkEditProcessed").Checked);
            }
        }

        [Fact]
        public void PreviewShowsTheRowsInTheGridsSortOrder()
        {
            using (var app = new App())
            {
                // The register holds Pancakes (303), Stock base (201) and Vegetable soup (302).
                // Descending by name gives Vegetable soup, Stock base, Pancakes.
                var form = Open(app, Stored("5", Tomorrow, "Cafe", DocumentStatus.PENDING, ("303", 12m, "Morning"), ("201", 3m, "Lunch"), ("302", 4m, "Lunch")));
                Get<GridColumn>(form, "columnProduct").SortOrder = DevExpress.Data.ColumnSortOrder.Descending;

                Click(form, "mnuItemPreparedRegisterReport");

                // The first line is the report title, and Skip(3) passes it and the two lines
                // after it before the table rows. Each row reads: index, code, name, amount, unit,
                // cooking place, session.
                var lines = Preview();
                Assert.Equal("Prepared register No. 5", lines[0]);
                Assert.Contains("Department: Cafe", lines);
                Assert.Equal(new[]
                {
                    "1 | 302 | Vegetable soup | 4 | portion | Hot shop | Lunch",
                    "2 | 201 | Stock base | 3 | l | Hot shop | Lunch",
                    "3 | 303 | Pancakes | 12 | portion | Cold shop | Morning"
                }, lines.Skip(3));

                // Sorted by two columns, the report follows the first.
                Get<GridColumn>(form, "columnProduct").SortOrder = DevExpress.Data.ColumnSortOrder.None;
                // Session descending is set before product ascending, so it leads the sort.
                // Morning sorts ahead of Lunch, so 303 comes first.
                Get<GridColumn>(form, "columnSession").SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                Get<GridColumn>(form, "columnProduct").SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                Click(form, "mnuItemPreparedRegisterReport");
                // Field 1 of each row line is the product code.
                Assert.Equal(new[] { "303", "201", "302" }, Preview().Skip(3).Select(line => line.Split('|')[1].Trim()));
            }
        }

        [Fact]
        public void StationAndIngredientCardsOfTheSelectedRows()
        {
            using (var app = new App())
            {
                var form = Open(app, Stored("5", Tomorrow, "Cafe", DocumentStatus.PENDING, ("301", 10m, "Lunch"), ("401", 2m, "Lunch")));
                var view = Get<GridView>(form, "gridViewPrepared");
                // Only the stew row is selected, so only its card is printed.
                Select(view, 0);

                // The report asks one question, answered OK, before the preview opens.
                Assert.Single(Answer(() => Click(form, "mnuItemStationCardsReport"), Press(DialogResult.OK)));
                var cards = Preview();
                Assert.Equal(new[] { "Station card", "Beef stew: 10 portion" }, cards.Take(2));
                // The card for 10 stews lists their direct ingredients scaled to 10 portions.
                // Gravy, Stock base and Mashed potatoes are prepared products, so each gets a
                // sub-card, itself scaled to the amount above it: 0.8 l of stock base for 1 l of
                // gravy.
                Assert.Equal(new[]
                {
                    "1 | 101 | Beef | 2 | kg", "2 | 202 | Gravy | 1 | l", "3 | 203 | Mashed potatoes | 1.5 | kg", "4 | 104 | Carrots | 0.3 | kg",
                    "Gravy: 1 l", "1 | 201 | Stock base | 0.8 | l", "2 | 106 | Flour | 0.05 | kg", "3 | 107 | Butter | 0.05 | kg",
                    "Stock base: 0.8 l", "1 | 102 | Beef bones | 0.4 | kg", "2 | 104 | Carrots | 0.08 | kg", "3 | 105 | Onions | 0.08 | kg", "4 | 110 | Salt | 0.008 | kg",
                    "Mashed potatoes: 1.5 kg", "1 | 103 | Potatoes | 1.65 | kg", "2 | 107 | Butter | 0.075 | kg", "3 | 108 | Milk | 0.15 | l", "4 | 110 | Salt | 0.015 | kg"
                }, cards.Skip(3).Take(18));

                Assert.Single(Answer(() => Click(form, "mnuItemIngredientCardsReport"), Press(DialogResult.OK)));
                var ingredientCards = Preview();
                // The ingredient card is for one portion, so 2 kg of beef for 10 stews becomes 0.2
                // kg.
                Assert.Equal(new[] { "Ingredient card", "Beef stew (301): 1 portion" }, ingredientCards.Take(2));
                Assert.Contains("1 | 101 | Beef | 0.2 | kg", ingredientCards);
                Assert.Contains("Gravy (202): 1 l", ingredientCards);

                Select(view, 1);
                // Product 401 has no ingredients, so a second message follows the first question.
                var asked = Answer(() => ClickMenu(view, "Station card"), Press(DialogResult.OK), Press(DialogResult.OK));
                Assert.Equal(2, asked.Count);
                Assert.Contains("do not contain ingredients", asked[1]);
            }
        }

        [Fact]
        public void IngredientCardsOfRowsWithoutChartsSaySo()
        {
            using (var app = new App())
            {
                // The only row is product 401, which has no chart, so the report has nothing to
                // print.
                var form = Open(app, Stored("5", Tomorrow, "Cafe", DocumentStatus.PENDING, ("401", 2m, "Lunch")));
                Select(Get<GridView>(form, "gridViewPrepared"), 0);

                var asked = Answer(() => Click(form, "mnuItemIngredientCardsReport"), Press(DialogResult.OK), Press(DialogResult.OK));

                Assert.Equal(2, asked.Count);
                Assert.Contains("do not contain ingredients", asked[1]);
            }
        }

        [Fact]
        public void MultiPrintPrintsEachChosenPrintoutOfTheSelectedRegisters()
        {
            using (var app = new App())
            {
                Stored("5", Tomorrow, "Cafe", DocumentStatus.PROCESSED, ("301", 10m, "Lunch"));
                Stored("6", Tomorrow, "Restaurant", DocumentStatus.PROCESSED, ("303", 20m, "Morning"));
                var list = app.OpenList();
                // Both registers are selected in the list, and each chosen printout is produced
                // once per register.
                Select(Get<GridView>(list, "gridViewControl"), 0, 1);

                // The three printouts are chosen through the dialogs and every answer is OK, so
                // exactly three dialogs must appear.
                var asked = Answer(() => Click(list, "buttonPrint"), Press(DialogResult.OK), Press(DialogResult.OK), Press(DialogResult.OK));

                Assert.Equal(3, asked.Count);
                // Only the title lines are kept. Their order shows that the printouts come grouped
                // by type (both registers, then both station cards, then both ingredient cards)
                // and not by register.
                var titles = Preview().Where(line => line.StartsWith("Prepared register No.") || line == "Station card" || line.StartsWith("Ingredient card")).ToList();
                Assert.Equal(new[]
                {
                    "Prepared register No. 5", "Prepared register No. 6", "Station card", "Station card", "Ingredient card", "Ingredient card"
                }, titles);
                Assert.Contains("Pancakes: 20 portion", Preview());
            }
        }

        [Fact]
        public void ExcelWritesTheGridsVisibleColumnsAndRows()
        {
            using (var app = new App())
            {
                var form = Open(app, Stored("5", Tomorrow, "Cafe", DocumentStatus.PENDING, ("303", 12m, "Morning"), ("302", 4m, "Lunch")));
                var file = TempFile();

                // SaveAs gives the file path to the save dialog, and the OK press closes the
                // confirmation that follows.
                var asked = Answer(() => Click(form, "mnuItemExcel"), SaveAs(file), Press(DialogResult.OK));

                Assert.Contains("The file has been saved", asked[1]);
                // Sheet reads the file back as lines of cells joined by " | ". The header line
                // must match the grid's visible captions in their order.
                var rows = Sheet(file);
                Assert.Contains(string.Join(" | ", Get<GridView>(form, "gridViewPrepared").VisibleColumns.Select(column => column.Caption)), rows);
                Assert.Contains(rows, row => row.Contains("Pancakes | 12 | portion"));
                Assert.Contains(rows, row => row.Contains("Vegetable soup | 4 | portion"));
            }
        }

        [Fact]
        public void TransferOpensTheIngredientsOfTheSelectedRowsAndSavesThem()
        {
            using (var app = new App())
            {
                var stored = Stored("5", Tomorrow, "Cafe", DocumentStatus.PROCESSED, ("301", 10m, "Lunch"), ("302", 20m, "Lunch"));
                // The transfer takes its stores from the register, so the register is saved again
                // with both stores before the editor opens it.
                stored.IngredientsStoreFrom = Entity<Store>(s => s.NameLocal == "Cafe store");
                stored.IngredientsStoreTo = Entity<Store>(s => s.NameLocal == "Bar");
                ServiceClientFactory.DocumentService.SaveDocument(stored).CallSync();
                var form = Open(app, stored);
                Select(Get<GridView>(form, "gridViewPrepared"), 0);

                // Only the stew row is selected. The transfer lists the stew's direct ingredients
                // for 10 portions (Beef 2, Carrots 0.3, Gravy 1, Mashed potatoes 1.5) and does not
                // expand the gravy or the potatoes.
                Click(form, "buttonTransferIngredients");

                var transfer = Assert.IsType<Brarovo.UI.DocumentManager.InternalTransferView>(CurrentTab);
                // As the first internal transfer in the test data, it is numbered 1.
                Assert.Equal("1", Get<TextBox>(transfer, "textNumber").Text);
                Assert.Equal("Cafe store", Get<ComboBox>(transfer, "comboStoreFrom").Text);
                Assert.Equal("Bar", Get<ComboBox>(transfer, "comboStoreTo").Text);
                var items = (List<InternalTransferItem>)Get<GridControl>(transfer, "gridControl").DataSource;
                Assert.Equal(new[] { "Beef 2", "Carrots 0.3", "Gravy 1", "Mashed potatoes 1.5" }, items.Select(item => item.Product.NameLocal + " " + item.Amount.ToString("0.###")));

                Get<CheckBox>(transfer, "checkProcessed").Checked = true;
                Click(transfer, "buttonSave");
                // After saving, the transfer's tab id is its document id, which the test uses to
                // load it back.
                var saved = (InternalTransfer)ServiceClientFactory.DocumentService.GetDocument(DocumentType.INTERNAL_TRANSFER, Guid.Parse(TabManager.INSTANCE.GetCurrentTabId())).CallSync();
                Assert.Equal(DocumentStatus.PROCESSED, saved.Status);
                Assert.Equal(4, saved.Items.Count);
            }
        }

        [Fact]
        public void TransferOfAnUnsavedRegisterAsksToSaveFirst()
        {
            using (var app = new App())
            {
                // A pending register cannot feed a transfer, so the user is told to save and
                // process it first and the editor stays open.
                var form = Open(app, Stored("5", Tomorrow, "Cafe", DocumentStatus.PENDING, ("301", 10m, "Lunch")));

                var asked = Answer(() => Click(form, "buttonTransferIngredients"), Press(DialogResult.OK));

                Assert.Contains("Save and process the document", Assert.Single(asked));
                Assert.IsType<PreparedRegisterForm>(CurrentTab);
            }
        }

        [Fact]
        public void ShowTransactionsOpensTheDocumentsStoreTransactions()
        {
            using (var app = new App())
            {
                var form = Open(app, Stored("5", Tomorrow, "Cafe", DocumentStatus.PROCESSED, ("301", 10m, "Lunch")));
                // The processed register has no stores set, so it made no store movements.
                Click(form, "mnuItemShowTransactions");
                var transactions = Assert.IsType<Brarovo.UI.DocumentManager.DocumentTransactionsControl>(CurrentTab);
                Assert.Contains("made no store transactions", Get<Label>(transactions, "labelCaption").Text);

                var transfer = new InternalTransfer(Guid.NewGuid(), Tomorrow, "3")
                {
                    Status = DocumentStatus.PROCESSED,
                    StoreFrom = Entity<Store>(s => s.NameLocal == "Main store"),
                    StoreTo = Entity<Store>(s => s.NameLocal == "Kitchen")
                };
                // A 2 kg beef transfer from Main store to Kitchen.
                transfer.Items.Add(new InternalTransferItem(Guid.NewGuid(), Product("101"), 2m, Product("101").MainUnit));
                ServiceClientFactory.DocumentService.SaveDocument(transfer).CallSync();
                StoreCommonInstance.INSTANCE.OpenInternalTransfer(transfer);
                Click(CurrentTab, "buttonTransactions");

                var rows = (List<StoreTransaction>)Get<GridControl>(CurrentTab, "gridControl").DataSource;
                // One transfer gives two transactions with opposite signs: the amount and the sum
                // leave the source store and enter the target store.
                Assert.Equal(new[] { "Main store -2 -18", "Kitchen 2 18" }, rows.Select(t => t.Store.NameLocal + " " + t.Amount.ToString("0.###") + " " + t.Sum.ToString("0.##")));
            }
        }

        [Fact]
        public void CreatorOpensTheRegistersThatTheServerBuilds()
        {
            using (var app = new App())
            {
                var cafe = Entity<DepartmentEntity>(d => d.NameLocal == "Cafe");
                // Ten stews and twenty soups are ordered, and the editor opens already processed
                // with the prepared products they need.
                PreparedRegisterCreator.CreateAndOpenForOrderMap(new Dictionary<Product, decimal> { { Product("301"), 10m }, { Product("302"), 20m } }, Tomorrow, cafe);
                var form = (PreparedRegisterForm)CurrentTab;
                Assert.Equal("Preparation register", CurrentCaption);
                Assert.True(Get<CheckEdit>(form, "checkEditProcessed").Checked);
                // Stock base 5.8 l is the 0.8 l reached through the stew's gravy plus 5 l for
                // twenty soups. At the 1 l for four soups shown below, that is 0.25 l each.
                Assert.Equal(new[] { "Gravy 1 l Lunch Sauce station", "Mashed potatoes 1.5 kg Lunch Hot shop", "Stock base 5.8 l Morning Hot shop" }, Lines(form));

                // Two records of the same product are summed into one need: twenty pancakes give 3
                // l of batter.
                PreparedRegisterCreator.CreateAndOpenForRecords(new[] { new Record(Product("303"), 10m), new Record(Product("303"), 10m) }, Tomorrow, cafe);
                Assert.Equal(new[] { "Pancake batter 3 l Morning Cold shop" }, Lines((PreparedRegisterForm)CurrentTab));

                var first = Stored("5", Tomorrow, "Cafe", DocumentStatus.PROCESSED, ("301", 10m, "Lunch"));
                var second = Stored("6", Tomorrow, "Cafe", DocumentStatus.PROCESSED, ("303", 20m, "Morning"));
                var third = Stored("7", Tomorrow, "Restaurant", DocumentStatus.PROCESSED, ("302", 4m, "Lunch"));
                // The three documents cover two departments, so two editors open, one per
                // department.
                PreparedRegisterCreator.CreateAndOpenForDocuments(new[] { first.Id, second.Id, third.Id }, Tomorrow);
                // The two editors opened earlier in this test come first, so Skip(2) keeps those
                // that CreateAndOpenForDocuments opened.
                var opened = app.Tabs<PreparedRegisterForm>().Skip(2).ToList();
                Assert.Equal(new[] { "Cafe", "Restaurant" }, opened.Select(tab => Get<ComboBoxEdit>(tab, "comboDepartmentTo").SelectedItem.ToString()));
                // The Cafe editor merges documents 5 and 6. The Restaurant editor holds only the
                // four soups of document 7, which need 1 l of stock base.
                Assert.Equal(new[] { "Gravy 1 l Lunch Sauce station", "Mashed potatoes 1.5 kg Lunch Hot shop", "Pancake batter 3 l Morning Cold shop", "Stock base 0.8 l Morning Hot shop" }, Lines(opened[0]));
                Assert.Equal(new[] { "Stock base 1 l Morning Hot shop" }, Lines(opened[1]));
            }
        }

        [Fact]
        public void CreatorSaysSoWhenThereIsNothingToPrepare()
        {
            using (var app = new App())
            {
                // Beef is a raw product, so there is nothing to prepare from it and no department
                // is needed.
                var beef = new Dictionary<Product, decimal> { { Product("101"), 1m } };
                var asked = Answer(() => PreparedRegisterCreator.CreateAndOpenForOrderMap(beef, Tomorrow, null), Press(DialogResult.OK));
                Assert.Contains("does not contain products", Assert.Single(asked));

                var stored = Stored("5", Tomorrow, "Cafe", DocumentStatus.PROCESSED, ("401", 10m, "Lunch"));
                // Product 401 has no chart, so this path also ends with a message, and no editor
                // tab stays open.
                asked = Answer(() => PreparedRegisterCreator.CreateAndOpenForDocuments(new[] { stored.Id }, Tomorrow), Press(DialogResult.OK));
                Assert.Contains("do not contain products", Assert.Single(asked));
                Assert.Null(CurrentTab);
            }
        }

        /// <summary>
        /// The smallest record the creator accepts: a product with an amount.
        /// </summary>
        private sealed class Record : IDocumentRecordWithProductSize
        {
            public Record(Product product, decimal amount)
            {
                Product = product;
                Amount = amount;
            }

            public Product Product { get; }

            public decimal Amount { get; }
        }

        /// <summary>
        /// Finds the register's row in the list by DocumentID and opens it through the row menu.
        /// Single throws when the register is not in the list's period.
        /// </summary>
        private static PreparedRegisterForm Open(App app, PreparedRegisterDocument document)
        {
            var list = app.OpenList();
            var view = Get<GridView>(list, "gridViewControl");
            Select(view, Enumerable.Range(0, view.RowCount).Single(handle => ((AbstractDocumentListRecord)view.GetRow(handle)).DocumentID == document.Id));
            ClickMenu(view, "Open");
            return (PreparedRegisterForm)CurrentTab;
        }

        /// <summary>
        /// Describes each product row as name, amount to three decimals, unit, session and cooking
        /// place, skipping the empty row.
        /// </summary>
        private static IEnumerable<string> Lines(PreparedRegisterForm form)
        {
            return Rows(form).Where(row => row.Product != null)
                .Select(row => string.Join(" ", row.Product.NameLocal, row.Amount.Value.ToString("0.###"), row.AmountUnit.NameLocal, row.Session, row.CookingPlaceType));
        }

        private static BrarovoRefreshOkCancelApplyPanel Panel(PreparedRegisterForm form)
        {
            return Get<BrarovoRefreshOkCancelApplyPanel>(form, "refreshOkCancelApplyPanel");
        }

        /// <summary>
        /// The grid's list includes the trailing empty row. Callers filter it out or check it, as
        /// they need.
        /// </summary>
        private static List<PreparedRegisterItem> Rows(PreparedRegisterForm form)
        {
            return (List<PreparedRegisterItem>)Get<GridControl>(form, "gridPrepared").DataSource;
        }

        private static string[] Numbers(GridView view)
        {
            // Sorted as text and not as numbers, so the result does not depend on the grid's own
            // sort.
            return Enumerable.Range(0, view.RowCount).Select(handle => view.GetRowCellDisplayText(handle, "DocumentNumber")).OrderBy(n => n).ToArray();
        }

        private static int Handle(GridView view, string number)
        {
            // Single throws when the number is missing or shown on more than one row.
            return Enumerable.Range(0, view.RowCount).Single(handle => view.GetRowCellDisplayText(handle, "DocumentNumber") == number);
        }

        /// <summary>
        /// The look that the view's RowCellStyle gives a row's cells.
        /// </summary>
        private static DevExpress.Utils.AppearanceObject Style(GridView view, int rowHandle)
        {
            // Reads the delegate behind the view's RowCellStyle event by reflection and calls it,
            // as the grid would, for the row's first column with a fresh appearance. It needs a
            // handler to be attached.
            var handler = (RowCellStyleEventHandler)typeof(GridView).GetField("RowCellStyle", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(view);
            var e = new RowCellStyleEventArgs(rowHandle, view.Columns[0], null, new DevExpress.Utils.AppearanceObject());
            handler(view, e);
            return e.Appearance;
        }
    }
}
