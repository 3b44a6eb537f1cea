using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Brarovo.Data;
using Brarovo.UI.Certificates;
using Xunit;
using static Brarovo.Production.Tests.App;

namespace Brarovo.Production.Tests
{
    /// <summary>
    /// The certificate page: list, add, edit, delete and restore, validation.
    /// </summary>
    public class CertificateTests
    {
        [Fact]
        public void ListShowsTheCertificatesWithTheDeletedOneStruckOut()
        {
            using (var app = new App())
            {
                var view = Get<GridView>(OpenPage(app), "gridView");
                // Lines sorts the rows, so this is alphabetical order rather than grid order; the
                // deleted OLD certificate is still listed.
                Assert.Equal(new[] { "MX 77 I. Sokolov", "OLD 5 N. Orlov", "RU-VET 1402 A. Petrova" }, Lines(view));
                var deleted = Enumerable.Range(0, view.RowCount).Single(handle => view.GetRowCellDisplayText(handle, "Series") == "OLD");
                // The event's non-public delegate field is read and called directly with a fresh
                // appearance, so the test sees what the page's handler sets without the grid being
                // drawn.
                var handler = (RowCellStyleEventHandler)typeof(GridView).GetField("RowCellStyle", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(view);
                var appearance = new DevExpress.Utils.AppearanceObject { Font = System.Drawing.SystemFonts.DefaultFont };
                handler(view, new RowCellStyleEventArgs(deleted, view.Columns[0], null, appearance));
                Assert.True(appearance.Font.Strikeout);
            }
        }

        [Fact]
        public void AddedCertificateIsSavedAndReadBack()
        {
            using (var app = new App())
            {
                var page = OpenPage(app);
                // The Add dialog is the only modal window here: Fill completes it and presses OK,
                // and the click returns once the dialog is closed.
                Answer(() => Button(page, "Add").PerformClick(), dialog => Fill(dialog, true, new DateTime(2026, 12, 1), "EU", "900", "K. Ivanova"));
                Button(page, "Save").PerformClick();

                // Stored matches on NameLocal, so the series works as the key here and must be
                // unique in the data.
                var saved = Stored("EU");
                Assert.Equal(new object[] { true, new DateTime(2026, 12, 1), "900", "K. Ivanova", false }, new object[] { saved.Type, saved.Date, saved.Number, saved.VetName, saved.Deleted });
                // Reopen builds a new page, so this row comes from a fresh read and not from the
                // list the first page still holds.
                Assert.Contains("EU 900 K. Ivanova", Lines(Get<GridView>(Reopen(app), "gridView")));
            }
        }

        [Fact]
        public void EditedCertificateIsSavedAndReadBack()
        {
            using (var app = new App())
            {
                var page = OpenPage(app);
                Focus(page, "MX");
                Answer(() => Button(page, "Edit").PerformClick(), dialog =>
                {
                    Get<TextEdit>(dialog, "textNumber").Text = "78";
                    Click(dialog, "buttonOk");
                });
                // Until Save is pressed the edit stays in the page, and the server still holds the
                // old number.
                Assert.Equal("77", Stored("MX").Number);
                Button(page, "Save").PerformClick();

                Assert.Equal("78", Stored("MX").Number);
                Assert.Contains("MX 78 I. Sokolov", Lines(Get<GridView>(Reopen(app), "gridView")));
            }
        }

        [Fact]
        public void DeletedCertificateStaysDeletedAndRestoredOneComesBack()
        {
            using (var app = new App())
            {
                var page = OpenPage(app);
                Focus(page, "MX");
                Button(page, "Delete").PerformClick();
                Focus(page, "OLD");
                Button(page, "Restore").PerformClick();
                Button(page, "Save").PerformClick();

                Assert.True(Stored("MX").Deleted);
                Assert.False(Stored("OLD").Deleted);
                var reopened = Reopen(app);
                Focus(reopened, "MX");
                var view = Get<GridView>(reopened, "gridView");
                // The reopened list still shows MX, now flagged as deleted.
                Assert.True((bool)view.GetRowCellValue(view.FocusedRowHandle, "IsDeleted"));
            }
        }

        [Fact]
        public void EmptySeriesNumberAndVetNameAreRefusedInThatOrderAndNothingIsSaved()
        {
            using (var app = new App())
            {
                var page = OpenPage(app);
                Form editor = null;
                // Each answer after the first presses OK on the error box, then refills the editor
                // with one more field given; vetName stays empty throughout.
                Func<string, string, Action<Form>> next = (series, number) => box =>
                {
                    box.DialogResult = DialogResult.OK;
                    // BeginInvoke defers the refill until the answer has returned. The OK click
                    // inside it opens the next error box, which a later tick then meets.
                    editor.BeginInvoke(new Action(() => Fill(editor, false, DateTime.Today, series, number, "")));
                };
                var seen = Answer(() => Button(page, "Add").PerformClick(),
                    dialog =>
                    {
                        editor = dialog;
                        // The first answer gets the editor itself: every field is empty, which
                        // gives the series error first.
                        dialog.BeginInvoke(new Action(() => Fill(dialog, false, DateTime.Today, "", "", "")));
                    },
                    next("EU", ""),
                    next("EU", "1"),
                    box =>
                    {
                        box.DialogResult = DialogResult.OK;
                        // The last answer closes the vet name error, then cancels the editor, so
                        // no certificate is added.
                        editor.BeginInvoke(new Action(() => editor.DialogResult = DialogResult.Cancel));
                    });
                // The editor has no msgbox_text field, so only its caption appears; the error
                // boxes add their message after a colon.
                Assert.Equal(new[] { "Certificate", "Error: Enter the certificate series.", "Error: Enter the certificate number.", "Error: Enter the veterinarian's name." }, seen);

                // After the cancel nothing is pending, and the server keeps its three
                // certificates.
                Assert.False(Button(page, "Save").Enabled);
                Assert.Equal(3, ServiceClientFactory.EntitiesService.GetAllEntities().CallSync().OfType<Certificate>().Count());
            }
        }

        private static Control OpenPage(App app)
        {
            app.Main.OpenPage(new CertificatesTab("Certificates"));
            return CurrentTab;
        }

        private static Control Reopen(App app)
        {
            // Deleting the current tab makes OpenPage create a new page control.
            Brarovo.Framework.UI.Common.TabManager.INSTANCE.DeleteCurrentTab();
            return OpenPage(app);
        }

        private static Certificate Stored(string series)
        {
            // Single throws when no certificate, or more than one, has that series.
            return ServiceClientFactory.EntitiesService.GetAllEntities().CallSync().OfType<Certificate>().Single(certificate => certificate.NameLocal == series);
        }

        private static SimpleButton Button(Control page, string text)
        {
            // Buttons are found by their text in the page's single FlowLayoutPanel.
            return page.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<SimpleButton>().Single(button => button.Text == text);
        }

        private static void Focus(Control page, string series)
        {
            var view = Get<GridView>(page, "gridView");
            // Selecting through the view's table moves the focus to that row, and Delete, Edit and
            // Restore act on the focused row.
            Select(view, Enumerable.Range(0, view.RowCount).Single(handle => view.GetRowCellDisplayText(handle, "Series") == series));
        }

        private static IEnumerable<string> Lines(GridView view)
        {
            // Sorting makes the expected lists independent of the order in which the grid shows
            // its rows.
            return Enumerable.Range(0, view.RowCount)
                .Select(handle => string.Join(" ", new[] { "Series", "Number", "VetName" }.Select(field => view.GetRowCellDisplayText(handle, field))))
                .OrderBy(line => line);
        }

        private static void Fill(Form dialog, bool type, DateTime date, string series, string number, string vetName)
        {
            // All five editor fields are set before OK is clicked, so the page's checks see the
            // complete input.
            Get<CheckEdit>(dialog, "checkType").Checked = type;
            Get<DateEdit>(dialog, "dateEdit").DateTime = date;
            Get<TextEdit>(dialog, "textSeries").Text = series;
            Get<TextEdit>(dialog, "textNumber").Text = number;
            Get<TextEdit>(dialog, "textVetName").Text = vetName;
            Click(dialog, "buttonOk");
        }
    }
}
