/*
 * Exercises the production order blank pages through a live App host: the list with its performer,
 * deleted and find filters, creating, editing, copying and deleting blanks, the editor's checks on
 * save, time limits, tabs, rows, store exclusions, search, printing, Excel and closing. Tests
 * drive the controls by name, answer dialogs through Answer, whose result holds the text of each
 * dialog shown, and read back what the entities service stored through Stored. Several tests
 * switch ServerSession.CurrentSession to another user before acting, so the lists and editors
 * reflect that user's rights. The private helpers at the end find blank rows by name, read grid
 * styles, click check cells and call non-public handlers by reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using Brarovo.Common;
using Brarovo.Data;
using Brarovo.Framework.Data;
using Brarovo.Framework.UI.Common;
using Brarovo.UI;
using Brarovo.UI.Common;
using Brarovo.UI.Production;
using Xunit;
using static Brarovo.Production.Tests.App;

namespace Brarovo.Production.Tests
{
    /// <summary>
    /// The order blank page: list, create, open, copy, delete, the editor's header, time limits, tabs, products,
    /// store exclusions, search, print, Excel and closing.
    /// </summary>
    public class ProductionOrderBlankTests
    {
        [Fact]
        public void ListShowsTheBlanksFilteredByPerformerDeletedAndFindText()
        {
            using (var app = new App())
            {
                // The test data holds six blanks that are not deleted, listed in this order when
                // no filter is set.
                var list = OpenList(app);
                var view = Get<GridView>(list, "gridView");

                Assert.Equal(new[] { "Weekend menu", "Partner goods", "Daily kitchen", "Bakery weekly", "Prepaid meat", "Old kitchen" }, Names(view));
                // "All" leads the performer filter and "Franchise partner" ends it, around the
                // departments.
                Assert.Equal(new[] { "All", "Cafe", "Restaurant", "Franchise partner" }, Items(Get<ComboBoxEdit>(list, "comboExecutor")));
                // The End column shows a dash for Daily kitchen and a date for Weekend menu.
                Assert.Equal("-", Cell(view, "Daily kitchen", "End"));
                Assert.Equal("12/31/2099", Cell(view, "Weekend menu", "End"));
                // Daily kitchen, the blank in use now, is bold, while the expired Old kitchen is
                // not.
                Assert.True(Font(view, "Daily kitchen").Bold);
                Assert.False(Font(view, "Old kitchen").Bold);

                // Deleted blanks show only with this box ticked, struck through.
                Get<CheckEdit>(list, "chkShowDeleted").Checked = true;
                Assert.Contains("Removed", Names(view));
                Assert.True(Font(view, "Removed").Strikeout);

                // Index 2 is Restaurant. Only its blanks stay listed.
                Get<ComboBoxEdit>(list, "comboExecutor").SelectedIndex = 2;
                Assert.Equal(new[] { "Daily kitchen", "Bakery weekly", "Prepaid meat", "Old kitchen" }, Names(view));

                Get<ComboBoxEdit>(list, "comboExecutor").SelectedIndex = 0;
                // The find box in the grid matches without regard to case: "partner" finds
                // "Partner goods".
                view.GridControl.Controls.OfType<TextBox>().Single().Text = "partner";
                Assert.Equal(new[] { "Partner goods" }, Names(view));

                var file = TempFile();
                var excel = Get<ExcelExportControl>(list, "excelExportControl1").Controls.OfType<SimpleButton>().Single();
                Answer(excel.PerformClick, SaveAs(file), Press(DialogResult.OK));
                // The export writes the visible rows, and the performer column comes before the
                // name.
                Assert.Contains(Sheet(file), line => line.StartsWith("Franchise partner | Partner goods"));
            }
        }

        [Fact]
        public void PerformersAreAllDepartmentsWithThePermissionElseThoseWhereTheUserIsResponsibleElseNone()
        {
            using (var app = new App())
            {
                // Departments the current user may act for as a performer.
                Func<string[]> departments = () => ProductionOrderHelper.GetDepartmentList(Permission.CAN_ACCESS_PRODUCTION_BLANKS).Select(d => d.NameLocal).ToArray();
                // The default session's user has the permission, so every department is listed.
                Assert.Equal(new[] { "Cafe", "Restaurant" }, departments());

                // The store manager is responsible only for Cafe and gets just that.
                ServerSession.CurrentSession = new ServerSession(Entity<User>(user => user.NameLocal == "Store manager"));
                Assert.Equal(new[] { "Cafe" }, departments());

                ServerSession.CurrentSession = new ServerSession(Entity<User>(user => user.NameLocal == "Cook"));
                // The cook has neither the permission nor a department, so the list is empty. The
                // list's filter still offers All and Franchise partner.
                Assert.Empty(departments());
                var list = OpenList(app);
                Assert.Equal(new[] { "All", "Franchise partner" }, Items(Get<ComboBoxEdit>(list, "comboExecutor")));
            }
        }

        [Fact]
        public void CreateAsksThePerformerAndOkSavesTheNewBlankIntoTheList()
        {
            using (var app = new App())
            {
                var list = OpenList(app);
                // The handler picks Restaurant in the performer dialog and accepts it. The
                // returned list holds that dialog's title.
                var dialogs = Answer(() => Click(list, "buttonCreate"), dialog =>
                {
                    Get<ComboBoxEdit>(dialog, "comboExecutor").SelectedItem = Get<ComboBoxEdit>(dialog, "comboExecutor").Properties.Items.Cast<object>().Single(item => item.ToString() == "Restaurant");
                    dialog.DialogResult = DialogResult.OK;
                });
                Assert.Equal(new[] { "Performer" }, dialogs);
                var form = Assert.IsType<ProductionOrderBlankForm>(CurrentTab);
                Assert.Equal("New order form for Restaurant", CurrentCaption);
                // A new blank starts at the start of the current business day.
                Assert.Equal(DateTimeUtils.BusinessStartDateTime(DateTime.Now), Get<DateEdit>(form, "brarovoDateEditDateStart").DateTime);

                Get<TextEdit>(form, "textEditName").Text = "Bakery";
                AddTab(form, "Breads", "Kitchen");
                AddRow(form, Product("303"));
                // The end date is set through the inner DateTimePicker, as a user typing would set
                // it, and it is shown as month/day/year.
                var end = Get<DateEdit>(form, "brarovoDateEditDateEnd").Controls.OfType<DateTimePicker>().Single();
                end.Value = new DateTime(2027, 1, 12);
                Assert.StartsWith("01/12/2027", end.Text);

                // OK must save without a dialog and bring back the list, which already shows the
                // new blank.
                Assert.Empty(Answer(Panel(form).ButtonOK.PerformClick));
                Assert.IsType<ProductionOrderBlankGrid>(CurrentTab);
                var saved = Stored("Bakery");
                Assert.Equal("Restaurant", saved.Department.NameLocal);
                Assert.Equal(new DateTime(2027, 1, 12), saved.DateEnd.Date);
                Assert.Equal("Pancakes", Assert.Single(Assert.Single(saved.BlankTabs).BlankItems).Product.NameLocal);
                Assert.Contains("Bakery", Names(Get<GridView>(list, "gridView")));
            }
        }

        [Fact]
        public void EditOpensTheBlankDeletedAndReplicaBlanksReadOnly()
        {
            using (var app = new App())
            {
                var list = OpenList(app);
                var view = Get<GridView>(list, "gridView");
                Focus(view, "Daily kitchen");
                Click(list, "buttonEdit");
                var form = (ProductionOrderBlankForm)CurrentTab;
                // The caption joins the blank's name, its performer and its start date.
                Assert.Equal("Order form \"Daily kitchen\" for Restaurant from 02/01/2025", CurrentCaption);
                // Tabs read "name (store)".
                Assert.Equal(new[] { "Hot (Kitchen)", "Cold (Main store)" }, TabNames(form));
                Assert.Equal(new[] { "1 Beef stew", "2 Beef Box 5 kg", "3 Mashed potatoes" }, Rows(form));
                Assert.True(Panel(form).ButtonOK.Enabled);

                // Brings back the list tab between the checks, so each Edit starts from the list.
                TabManager.INSTANCE.AddOrSelectPage(null, null, ProductionOrderBlankTabControl.id);
                Get<CheckEdit>(list, "chkShowDeleted").Checked = true;
                // Deleted blanks and those of Franchise partner open read-only: name, add tab and
                // Apply are disabled.
                foreach (var name in new[] { "Removed", "Partner goods" })
                {
                    Focus(view, name);
                    Click(list, "buttonEdit");
                    var readOnlyForm = (ProductionOrderBlankForm)CurrentTab;
                    Assert.False(Get<TextEdit>(readOnlyForm, "textEditName").Enabled);
                    Assert.False(Get<SimpleButton>(readOnlyForm, "buttonAddTab").Enabled);
                    Assert.False(Panel(readOnlyForm).ButtonApply.Enabled);
                    TabManager.INSTANCE.AddOrSelectPage(null, null, ProductionOrderBlankTabControl.id);
                }
                Focus(view, "Partner goods");
                // A Franchise partner blank cannot be copied either.
                Assert.False(Get<SimpleButton>(list, "buttonCopy").Enabled);
            }
        }

        [Fact]
        public void CopyIsANewBlankFromTheBusinessDayWithAnOpenEndAndLeavesTheOriginal()
        {
            using (var app = new App())
            {
                // The copy records its creator, so the test switches to the store manager first.
                ServerSession.CurrentSession = new ServerSession(Entity<User>(user => user.NameLocal == "Store manager"));
                var list = OpenList(app);
                Focus(Get<GridView>(list, "gridView"), "Weekend menu");
                // The copy starts at the current business day, ends at the maximum date and gets a
                // new id. The original Weekend menu keeps its end date of 12/31/2099 and its name.
                Click(list, "buttonCopy");
                var form = (ProductionOrderBlankForm)CurrentTab;
                Get<TextEdit>(form, "textEditName").Text = "Weekend menu 2";
                Panel(form).ButtonOK.PerformClick();

                var copy = Stored("Weekend menu 2");
                var original = Stored("Weekend menu");
                Assert.NotEqual(original.Id, copy.Id);
                Assert.Equal(DateTimeUtils.BusinessStartDateTime(DateTime.Now), copy.DateStart);
                Assert.Equal(DateTimeServerConstants.MaxDate, copy.DateEnd);
                Assert.Equal("Store manager", copy.UserCreatedBlank.NameLocal);
                Assert.Equal("Vegetable soup", copy.BlankTabs.Single().BlankItems.Single().Product.NameLocal);
                Assert.Equal(new DateTime(2099, 12, 31), original.DateEnd);
                Assert.Equal("Weekend menu", original.BlankName);
            }
        }

        [Fact]
        public void DeleteRefusesExpiredBlanksAndAsksForActiveAndFutureOnes()
        {
            using (var app = new App())
            {
                var list = OpenList(app);
                var view = Get<GridView>(list, "gridView");
                Focus(view, "Old kitchen");
                // Expired blanks are refused outright with an information message.
                Assert.Equal(new[] { "Information: Expired order forms cannot be deleted." }, Answer(() => Click(list, "buttonDelete"), Press(DialogResult.OK)));

                Focus(view, "Weekend menu");
                // A future blank asks for confirmation, naming its start date. Answering No leaves
                // it stored.
                Assert.Equal(new[] { "Question: Delete the order form valid from 01/01/2099?" }, Answer(() => Click(list, "buttonDelete"), Press(DialogResult.No)));
                Assert.False(Stored("Weekend menu").Deleted);

                Focus(view, "Daily kitchen");
                // A blank in use gets a stronger question. Yes marks it deleted without removing
                // it, so it reappears struck through once deleted blanks are shown.
                Assert.Equal(new[] { "Question: This order form is in use now. Delete it anyway?" }, Answer(() => Click(list, "buttonDelete"), Press(DialogResult.Yes)));
                Assert.True(Stored("Daily kitchen").Deleted);
                Assert.DoesNotContain("Daily kitchen", Names(view));
                Get<CheckEdit>(list, "chkShowDeleted").Checked = true;
                Assert.True(Font(view, "Daily kitchen").Strikeout);
            }
        }

        [Fact]
        public void SaveChecksNameSameNameDatesProductsAndDoublesInThatOrder()
        {
            using (var app = new App())
            {
                var form = Open(app, "Daily kitchen");
                var name = Get<TextEdit>(form, "textEditName");
                // Clicks Apply, presses OK, and joins the texts of all dialogs shown with " / ",
                // so each check below reads the whole order of messages.
                Func<string> apply = () => string.Join(" / ", Answer(Panel(form).ButtonApply.PerformClick, Press(DialogResult.OK)));

                // An empty name stops the save at the first check.
                name.Text = " ";
                Assert.Equal("Error: Enter the order form name.", apply());
                name.Text = "Old kitchen";
                // With a name already used by this performer, the question comes first and the
                // save then goes on to the dates. An end of 01/01/2025 before the 02/01/2025 start
                // is refused.
                Get<DateEdit>(form, "brarovoDateEditDateEnd").DateTime = new DateTime(2025, 1, 1);
                Assert.Equal("Question: An order form named \"Old kitchen\" already exists for Restaurant. Save anyway? / "
                    + "Error: The end date (01/01/2025) cannot be earlier than the start date (02/01/2025).", apply());
                // Clearing the end date passes the date check. Changing row 203 to Beef and giving
                // the plain Beef row the Box 5 kg container makes a duplicate of the existing Beef
                // Box 5 kg row.
                Get<DateEdit>(form, "brarovoDateEditDateEnd").EditValue = null;
                var blankControl = Get<BlankControl>(form, "blankControl");
                blankControl.Model.AllTabsItems.First(item => item.Product.Num == "203").Product = Product("101");
                blankControl.Model.AllTabsItems.First(item => item.Product.Num == "101" && item.Container == null).Container = Product("101").Containers.Single(c => c.Name == "Box 5 kg");
                Assert.Equal("Question: An order form named \"Old kitchen\" already exists for Restaurant. Save anyway? / "
                    + "Error: The product \"Beef\" with container \"Box 5 kg\" is added more than once.", apply());

                // With a new name and the duplicate container cleared, the save passes every
                // check. The empty end date is stored as the maximum date.
                name.Text = "Kitchen of the day";
                blankControl.Model.AllTabsItems.First(item => item.Product.Num == "101").Container = null;
                Get<BaseEdit>(form, "memoComment").EditValue = "All day";
                Assert.Empty(Answer(Panel(form).ButtonApply.PerformClick));
                var saved = Stored("Kitchen of the day");
                Assert.Equal("All day", saved.Comment);
                Assert.Equal(DateTimeServerConstants.MaxDate, saved.DateEnd);
                TabManager.INSTANCE.AddOrSelectPage(null, null, ProductionOrderBlankTabControl.id);
                Assert.Contains("Kitchen of the day", Names(Get<GridView>(CurrentTab, "gridView")));
            }
        }

        [Fact]
        public void SaveRefusesABlankWithoutProducts()
        {
            using (var app = new App())
            {
                var form = Open(app, "Weekend menu");
                // Delete removes the blank's only row, so the save must fail the product check.
                Invoke(form, "GridControlKeyDown", Get<GridControl>(form, "gridControl"), new KeyEventArgs(Keys.Delete));
                Assert.Equal(new[] { "Error: An order form without products cannot be saved." }, Answer(Panel(form).ButtonOK.PerformClick, Press(DialogResult.OK)));
            }
        }

        [Fact]
        public void TimeLimitsMustBeInOrderMarkTheFormChangedAndAreSaved()
        {
            using (var app = new App())
            {
                // The limit and end are given in the wrong order, so OK shows an error and the
                // dialog stays open with DialogResult None.
                using (var limits = new OrderTimeLimitForm(new OrderTimeLimit(DateTime.Today.AddHours(12), 0), new OrderTimeLimit(DateTime.Today.AddHours(18), 1)))
                {
                    limits.Show();
                    Assert.Equal(new[] { "Error: The order time limit must be earlier than the end time." }, Answer(() => Click(limits, "buttonOK"), Press(DialogResult.OK)));
                    Assert.Equal(DialogResult.None, limits.DialogResult);
                }

                var form = Open(app, "Weekend menu");
                // Sets the limit to 2 days at 12:00 and the end to 1 day at 18:00, then accepts.
                // Apply becomes enabled because the form now counts as changed.
                var dialogs = Answer(() => Click(form, "buttonPeriodShowMode"), dialog =>
                {
                    SetLimit(dialog, "datePreEnd", 2, 12);
                    SetLimit(dialog, "dateEnd", 1, 18);
                    Click(dialog, "buttonOK");
                });
                Assert.Equal(new[] { "Order time limits" }, dialogs);
                Assert.True(Panel(form).ButtonApply.Enabled);

                Panel(form).ButtonApply.PerformClick();
                var saved = Stored("Weekend menu");
                Assert.Equal(2, saved.OrderLimitTime.Days);
                Assert.Equal(12, saved.OrderLimitTime.Time.Value.Hour);
                Assert.Equal(1, saved.OrderEndTime.Days);
                Assert.Equal(18, saved.OrderEndTime.Time.Value.Hour);
            }
        }

        [Fact]
        public void TabsAreAddedWithUniqueNamesRenamedWithTheirRowsDeletedAndSavedInTheirOrder()
        {
            using (var app = new App())
            {
                var form = Open(app, "Daily kitchen");
                var refused = new[] { "Add tab", "Error: The tab name is empty or is already in use. Enter a different name." };
                // A duplicate name and a blank name get the same error. The extra Press answers
                // that error after the tab dialog.
                Assert.Equal(refused, AddTab(form, "Hot", "Kitchen", Press(DialogResult.OK)));
                Assert.Equal(refused, AddTab(form, " ", "Kitchen", Press(DialogResult.OK)));
                AddTab(form, "Drinks", "Main store");

                var tabs = Get<BlankControl>(form, "blankControl").TabControl;
                tabs.SelectedTabPageIndex = 0;
                // Renaming a tab keeps its rows.
                Answer(() => Click(form, "buttonEditTab"), dialog =>
                {
                    Get<TextEdit>(dialog, "textName").Text = "Warm";
                    dialog.DialogResult = DialogResult.OK;
                });
                Assert.Equal(new[] { "1 Beef stew", "2 Beef Box 5 kg", "3 Mashed potatoes" }, Rows(form));

                tabs.SelectedTabPageIndex = 1;
                // Deleting a tab that has rows asks first.
                Assert.Equal(new[] { "Warning: The tab \"Cold\" contains products. Delete it anyway?" }, Answer(() => Click(form, "buttonDeleteTab"), Press(DialogResult.Yes)));
                Assert.Equal(new[] { "Warm (Kitchen)", "Drinks (Main store)" }, TabNames(form));

                // Moving Drinks to the front in the tab control is enough for the save to number
                // the tabs in their new order.
                var drinks = tabs.TabPages[1];
                tabs.TabPages.Remove(drinks);
                tabs.TabPages.Insert(0, drinks);
                tabs.SelectedTabPage = drinks;
                // Drinks gets a row, since a tab without products could fail the save.
                AddRow(form, Product("108"));
                Panel(form).ButtonApply.PerformClick();
                var saved = Stored("Daily kitchen");
                Assert.Equal(new[] { "0 Drinks", "1 Warm" }, saved.BlankTabs.Select(tab => tab.Num + " " + tab.Name));
                // Warm, now second, keeps its three rows.
                Assert.Equal(3, saved.BlankTabs[1].BlankItems.Count);
            }
        }

        [Fact]
        public void RowsAreAddedWithProductsAndContainersDeletedAndMoved()
        {
            using (var app = new App())
            {
                var form = Open(app, "Daily kitchen");
                var view = Get<GridView>(form, "gridView");
                var blankControl = Get<BlankControl>(form, "blankControl");
                Func<List<Product>> offered = () => ((RepositoryItemBrarovoCompletion)Get<GridColumn>(form, "columnProduct").ColumnEdit).DataModel.Data.Cast<Product>().ToList();
                // Product 501 is never offered for this blank.
                Assert.DoesNotContain(Product("501"), offered());

                view.FocusedRowHandle = 1;
                // Insert on row 1 adds a Beef row under it. Down on the last row appends a Beef
                // Pack 1 kg row. Rows are renumbered from 1 each time.
                Invoke(form, "GridControlKeyDown", Get<GridControl>(form, "gridControl"), new KeyEventArgs(Keys.Insert));
                view.FocusedRowHandle = 3;
                Invoke(form, "GridControlKeyDown", Get<GridControl>(form, "gridControl"), new KeyEventArgs(Keys.Down));
                Assert.Equal(new[] { "1 Beef stew", "2 Beef", "3 Beef Box 5 kg", "4 Mashed potatoes", "5 Beef Pack 1 kg" }, Rows(form));
                // Once these rows exist, Beef is no longer offered.
                Assert.DoesNotContain(Product("101"), offered());

                // Row 1 gets Beef bones by name and row 4 gets Carrots by code. Deleting row 0
                // then removes Beef stew.
                Type(view, 1, Get<GridColumn>(form, "columnProduct"), Product("102"));
                Type(view, 4, Get<GridColumn>(blankControl, "columnProductId"), Product("104"));
                view.FocusedRowHandle = 0;
                Invoke(form, "GridControlKeyDown", Get<GridControl>(form, "gridControl"), new KeyEventArgs(Keys.Delete));
                view.FocusedRowHandle = 2;
                // The focused row 2 (Mashed potatoes) moves up one place, and Down moves it back.
                Click(form, "buttonUp");
                Assert.Equal(new[] { "1 Beef bones", "2 Mashed potatoes", "3 Beef Box 5 kg", "4 Carrots" }, Rows(form));
                Click(form, "buttonDown");
                Assert.Equal(new[] { "1 Beef bones", "2 Beef Box 5 kg", "3 Mashed potatoes", "4 Carrots" }, Rows(form));
                Type(view, 0, Get<GridColumn>(blankControl, "columnComment"), "Lean");

                Panel(form).ButtonOK.PerformClick();
                // Items are saved in the tab's order, with container and comment. Rows without a
                // container or comment leave empty fields, hence the double spaces.
                Assert.Equal(new[] { "Beef bones  Lean", "Beef Box 5 kg Fresh", "Mashed potatoes  ", "Carrots  " },
                    Stored("Daily kitchen").BlankTabs[0].BlankItems.Select(item => item.Product.NameLocal + " " + item.Container + " " + item.Comment));
            }
        }

        [Fact]
        public void StoreExclusionsAreTickedByRowOrHeaderSavedAndShownAgain()
        {
            using (var app = new App())
            {
                var form = Open(app, "Daily kitchen");
                var view = Get<GridView>(form, "gridView");
                var bar = Entity<Store>(store => store.NameLocal == "Bar");
                // Choosing a store fills the check column for that store.
                Get<BaseEdit>(form, "completionStores").EditValue = bar;
                Assert.Equal(new[] { true, true, false }, Ticks(view));

                // A cell click flips one row. A header click ticks every row when any is unticked,
                // and the second click clears them all before row 1 is ticked again.
                ClickCheck(view, 0);
                Assert.Equal(new[] { false, true, false }, Ticks(view));
                ClickCheck(view, -1);
                Assert.Equal(new[] { true, true, true }, Ticks(view));
                ClickCheck(view, -1);
                ClickCheck(view, 1);
                Assert.Equal(new[] { false, true, false }, Ticks(view));
                Panel(form).ButtonOK.PerformClick();

                var saved = Stored("Daily kitchen").BlankTabs[0].BlankItems;
                // A tick means the store is not excluded, so the saved exclusions are the ticks
                // inverted: false, true, false becomes true, false, true.
                Assert.Equal(new[] { true, false, true }, saved.Select(item => item.ExcludedStores.Contains(bar)));
                // Reopening and choosing Bar again shows the saved ticks.
                form = Open(app, "Daily kitchen");
                Get<BaseEdit>(form, "completionStores").EditValue = bar;
                Assert.Equal(new[] { false, true, false }, Ticks(Get<GridView>(form, "gridView")));
            }
        }

        [Fact]
        public void SearchGoesToTheNextAndPreviousMatchAcrossTabs()
        {
            using (var app = new App())
            {
                var form = Open(app, "Daily kitchen");
                var view = Get<GridView>(form, "gridView");
                var tabs = Get<BlankControl>(form, "blankControl").TabControl;
                var search = Get<BlankControlSearch>(form, "blankSearch");
                // Typing jumps to the first match in the current tab.
                Get<TextEdit>(search, "textEditSearch").Text = "10";
                Assert.Equal("Beef", ((BlankItem)view.GetFocusedRow()).Product.NameLocal);

                // Next goes on into the following tab when the current tab has no more matches.
                Invoke(search, "Next");
                Assert.Equal(1, tabs.SelectedTabPageIndex);
                Assert.Equal("Milk", ((BlankItem)view.GetFocusedRow()).Product.NameLocal);

                Get<TextEdit>(search, "textEditSearch").Text = "beef";
                tabs.SelectedTabPageIndex = 0;
                view.FocusedRowHandle = 1;
                // Previous from row 1 goes back to the Beef stew row.
                Invoke(search, "Previous");
                Assert.Equal("Beef stew", ((BlankItem)view.GetFocusedRow()).Product.NameLocal);
            }
        }

        [Fact]
        public void PrintPreviewsEveryTabAndExcelWritesASheetPerTab()
        {
            using (var app = new App())
            {
                var form = Open(app, "Daily kitchen");
                Click(form, "toolStripMenuPrint");
                var lines = Preview();
                // The preview title is the caption in capitals.
                Assert.Equal("ORDER FORM \"DAILY KITCHEN\" FOR RESTAURANT FROM 02/01/2025", lines[0]);
                Assert.Contains("Cold (Main store)", lines);
                Assert.Contains(lines, line => line.Contains("Pancakes"));

                var file = TempFile();
                Answer(() => Click(form, "toolStripMenuExport"), SaveAs(file), Press(DialogResult.OK));
                using (var workbook = new ClosedXML.Excel.XLWorkbook(file))
                {
                    // The workbook has one sheet per tab, named as the tab.
                    Assert.Equal(new[] { "Hot (Kitchen)", "Cold (Main store)" }, workbook.Worksheets.Select(sheet => sheet.Name));
                    Assert.Contains(workbook.Worksheet(2).RowsUsed(), row => row.CellsUsed().Any(cell => cell.GetString() == "Milk"));
                }
                // The export leaves the grid's rows as they were.
                Assert.Equal(3, Get<GridView>(form, "gridView").RowCount);

                var empty = Open(app, "Weekend menu");
                // Deleting Weekend menu's only tab leaves nothing to export.
                Answer(() => Invoke(empty, "menuTabItemDelete_Click"), Press(DialogResult.Yes));
                Assert.Equal(new[] { "Error: There is no data to export." }, Answer(() => Click(empty, "toolStripMenuExport"), Press(DialogResult.OK)));
            }
        }

        [Fact]
        public void ClosingAChangedBlankAsksAndReturnsToTheList()
        {
            using (var app = new App())
            {
                var form = Open(app, "Daily kitchen");
                Get<TextEdit>(form, "textEditName").Text = "Changed";
                // Closing a changed blank asks first. No keeps the editor open.
                Assert.Equal(new[] { "Question: The changes are not saved and will be lost. Go on?" }, Answer(() => TabManager.INSTANCE.CloseCurrentTab(), Press(DialogResult.No)));
                Assert.Same(form, CurrentTab);

                // Yes returns to the list without saving, so the stored name is unchanged.
                Answer(() => TabManager.INSTANCE.CloseCurrentTab(), Press(DialogResult.Yes));
                Assert.IsType<ProductionOrderBlankGrid>(CurrentTab);
                Assert.Equal("Daily kitchen", Stored("Daily kitchen").BlankName);
            }
        }

        private static ProductionOrderBlankGrid OpenList(App app)
        {
            // Opens the list page and returns it as the current tab.
            app.Main.OpenPage(new ProductionOrderBlankTabControl("Order blanks"));
            return (ProductionOrderBlankGrid)CurrentTab;
        }

        private static ProductionOrderBlankForm Open(App app, string name)
        {
            var list = OpenList(app);
            Focus(Get<GridView>(list, "gridView"), name);
            Click(list, "buttonEdit");
            return (ProductionOrderBlankForm)CurrentTab;
        }

        /// <summary>
        /// The blank as the server stores it.
        /// </summary>
        private static ProductionOrderBlank Stored(string name)
        {
            // Reads every entity from the service and picks the blank by name. Single throws when
            // no blank or more than one has that name.
            return ServiceClientFactory.EntitiesService.GetAllEntities().CallSync().OfType<ProductionOrderBlank>().Single(blank => blank.BlankName == name);
        }

        private static void Focus(GridView view, string name)
        {
            // Selects the list row of the named blank. Single throws when the name is not listed.
            Select(view, Enumerable.Range(0, view.RowCount).Single(handle => ((BlankRecord)view.GetRow(handle)).BlankName == name));
        }

        private static string[] Names(GridView view)
        {
            return Enumerable.Range(0, view.RowCount).Select(handle => ((BlankRecord)view.GetRow(handle)).BlankName).ToArray();
        }

        private static string[] Items(ComboBoxEdit combo)
        {
            return combo.Properties.Items.Cast<object>().Select(item => item.ToString()).ToArray();
        }

        /// <summary>
        /// The text the list shows in a column of a blank's row.
        /// </summary>
        private static string Cell(GridView view, string name, string caption)
        {
            // The list's rows are also shown in a DataGridView inside the grid control. The column
            // is found by header text and the cell's formatted text is returned.
            var table = view.GridControl.Controls.OfType<DataGridView>().Single();
            var handle = Enumerable.Range(0, view.RowCount).Single(h => ((BlankRecord)view.GetRow(h)).BlankName == name);
            var column = table.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == caption);
            return (string)table.Rows[handle].Cells[column.Index].FormattedValue;
        }

        private static System.Drawing.Font Font(GridView view, string name)
        {
            // Calls the view's RowCellStyle handler, read by reflection, with an appearance that
            // starts from the default font, so any Bold or Strikeout comes from the handler.
            var handler = (RowCellStyleEventHandler)typeof(GridView).GetField("RowCellStyle", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(view);
            var handle = Enumerable.Range(0, view.RowCount).Single(h => ((BlankRecord)view.GetRow(h)).BlankName == name);
            var appearance = new DevExpress.Utils.AppearanceObject { Font = System.Drawing.SystemFonts.DefaultFont };
            handler(view, new RowCellStyleEventArgs(handle, view.Columns[0], null, appearance));
            return appearance.Font;
        }

        private static BrarovoOkCancelApplyPanel Panel(ProductionOrderBlankForm form)
        {
            return Get<BrarovoOkCancelApplyPanel>(form, "panelOkCancelApply");
        }

        private static string[] TabNames(ProductionOrderBlankForm form)
        {
            return Get<BlankControl>(form, "blankControl").TabControl.TabPages.Cast<XtraTabPage>().Select(page => page.Text).ToArray();
        }

        /// <summary>
        /// The current tab's rows: number, product and container.
        /// </summary>
        private static string[] Rows(ProductionOrderBlankForm form)
        {
            return Get<BlankControl>(form, "blankControl").GetCurrentTabRecords()
                .Select(item => (item.Number + " " + item.Product + " " + item.Container).Trim()).ToArray();
        }

        private static List<string> AddTab(ProductionOrderBlankForm form, string name, string store, params Action<Form>[] more)
        {
            // The first handler fills the add tab dialog with the name and store and accepts it.
            // The handlers in more then answer the dialogs that follow, in order.
            return Answer(() => Click(form, "buttonAddTab"), new Action<Form>[]
            {
                dialog =>
                {
                    Get<TextEdit>(dialog, "textName").Text = name;
                    Get<ComboBoxEdit>(dialog, "comboStore").SelectedItem = Entity<Store>(s => s.NameLocal == store);
                    dialog.DialogResult = DialogResult.OK;
                }
            }.Concat(more).ToArray());
        }

        /// <summary>
        /// Adds a row with Insert and picks its product.
        /// </summary>
        private static void AddRow(ProductionOrderBlankForm form, Product product)
        {
            var view = Get<GridView>(form, "gridView");
            // Insert adds a row and focuses it, so the product goes into the focused row.
            Invoke(form, "GridControlKeyDown", Get<GridControl>(form, "gridControl"), new KeyEventArgs(Keys.Insert));
            Type(view, view.FocusedRowHandle, Get<GridColumn>(form, "columnProduct"), product);
        }

        private static void SetLimit(Form dialog, string name, int days, int hour)
        {
            var control = Get<OrderTimeLimitControl>(dialog, name);
            // The time of day comes from the hour, and days is passed as it is.
            control.OrderTimeLimit = new OrderTimeLimit(DateTime.Today.AddHours(hour), days);
        }

        private static bool[] Ticks(GridView view)
        {
            var column = view.Columns.Cast<GridColumn>().Single(c => c.Name == "columnChecked");
            // The new item row has no tick, so it is left out.
            return Enumerable.Range(0, view.RowCount).Where(h => !view.IsNewItemRow(h)).Select(h => (bool)view.GetRowCellValue(h, column)).ToArray();
        }

        /// <summary>
        /// Clicks the check column's cell of the row, or its header for -1, as the user does.
        /// </summary>
        private static void ClickCheck(GridView view, int rowHandle)
        {
            var table = view.GridControl.Controls.OfType<DataGridView>().Single();
            // The DataGridView column whose Tag is the check column gives the index to click.
            var index = table.Columns.Cast<DataGridViewColumn>().Single(c => ((GridColumn)c.Tag).Name == "columnChecked").Index;
            if (rowHandle >= 0)
            {
                view.FocusedRowHandle = rowHandle;
            }
            // Row -1 addresses the header. The click is raised through the protected mouse
            // handlers, so the grid reacts as it would to a real click.
            var e = new DataGridViewCellMouseEventArgs(index, rowHandle, 4, 4, new MouseEventArgs(MouseButtons.Left, 1, 4, 4, 0));
            typeof(DataGridView).GetMethod(rowHandle < 0 ? "OnColumnHeaderMouseClick" : "OnCellMouseClick",
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(table, new object[] { e });
        }

        private static void Invoke(object owner, string method, params object[] arguments)
        {
            var members = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic;
            // Searches from the object's own type up through its base types. DeclaredOnly lets
            // private methods of base classes be found at their own level.
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var found = type.GetMethod(method, members | System.Reflection.BindingFlags.DeclaredOnly);
                if (found != null)
                {
                    // When no arguments are given and the method takes two parameters, it is
                    // called as an event handler with the owner and EventArgs.Empty.
                    found.Invoke(owner, arguments.Length == 0 && found.GetParameters().Length == 2 ? new object[] { owner, EventArgs.Empty } : arguments);
                    return;
                }
            }
            throw new MissingMethodException(owner.GetType().Name, method);
        }
    }
}
