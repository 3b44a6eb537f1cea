using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.Framework.UI.Common;
using Brarovo.Server;
using Brarovo.UI;
using Brarovo.UI.Common;
using ReportRenderer;
using Xunit;
using Timer = System.Windows.Forms.Timer;

// The server stand-in, the tabs and the main window are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Brarovo.Production.Tests
{
    /// <summary>
    /// What the tests share: the main window shown on a server stand-in put back to its data file, a home folder of
    /// their own (tab settings, configs), answers to the modal windows that a call opens, and reads of the program's
    /// private controls.
    /// </summary>
    internal sealed class App : IDisposable
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// The process id keeps two runs at once from sharing one home folder; each App deletes it,
        /// so a test never sees tab settings or configs that the test before it left there.
        /// </summary>
        private static readonly string Home = Path.Combine(Path.GetTempPath(), "brarovo-tests-home-" + System.Diagnostics.Process.GetCurrentProcess().Id);

        /// <summary>
        /// The threads that run work which the test's windows queued to the thread pool: the work carries the test's
        /// execution context, and with it this value. While a test runs, such work waits for its turn, which it gets
        /// only while the test's thread waits for it (under Mono a control may not yet know its thread while its
        /// handle is being made, and the work would then run on the windows beside the test).
        /// </summary>
        private static readonly HashSet<Thread> Working = new HashSet<Thread>();

        /// <summary>
        /// Set while no test runs, so pool work outside a test is never held; each App resets it,
        /// and WaitForBackgroundWork sets it only while it waits.
        /// </summary>
        private static readonly ManualResetEvent Turn = new ManualResetEvent(true);

        /// <summary>
        /// The test's own thread is left out of Working, so it never blocks on Turn and can always
        /// pump the messages the held work may need.
        /// </summary>
        private static Thread testThread;

        /// <summary>
        /// ThreadContextChanged is true only when a context flows onto or off a thread, not when
        /// the test sets the value itself. The thread is added before it blocks, so a held thread
        /// counts as running and WaitForBackgroundWork keeps waiting for it; when the work ends its
        /// context is restored, the value turns false and the thread is removed.
        /// </summary>
        private static readonly AsyncLocal<bool> StartedByTest = new AsyncLocal<bool>(change =>
        {
            if (change.ThreadContextChanged && Thread.CurrentThread.IsThreadPoolThread && Thread.CurrentThread != testThread)
            {
                lock (Working)
                {
                    if (change.CurrentValue)
                    {
                        Working.Add(Thread.CurrentThread);
                    }
                    else
                    {
                        Working.Remove(Thread.CurrentThread);
                    }
                }
                if (change.CurrentValue)
                {
                    Turn.WaitOne();
                }
            }
        });

        /// <summary>
        /// A modal window still open on a second tick, 0.5 to 1 s after it was first seen, is
        /// cancelled; Answer's timer looks every 30 ms and takes its windows long before that.
        /// </summary>
        private readonly Timer guard = new Timer { Interval = 500 };
        private readonly HashSet<Form> waiting = new HashSet<Form>();

        static App()
        {
            // Settings.Default.HomePath lies under LocalApplicationData, which Mono takes from XDG_DATA_HOME.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Home);
        }

        public App()
        {
            // The tests' expected texts are written for the invariant culture, for example amounts
            // shown as "4.000".
            CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = CultureInfo.InvariantCulture;
            // Every test starts on the data file's state, not on what the test before it saved.
            BackOfficeServer.Reset();
            if (Directory.Exists(Home))
            {
                Directory.Delete(Home, true);
            }
            // testThread is set and Turn reset before the value is set, so work queued while the
            // main window is built already waits for its turn.
            testThread = Thread.CurrentThread;
            Turn.Reset();
            StartedByTest.Value = true;
            Main = new MainForm();
            MainFormInstance.MainForm = Main;
            Main.Show();
            // The guard is stopped only by Dispose; it cancels windows that no Answer call took.
            guard.Tick += (sender, e) => CloseForgottenWindows();
            guard.Start();
        }

        public MainForm Main { get; }

        public static string TempFile()
        {
            // The folder may not exist yet, since each App deletes it; files made here go with the
            // next App's wipe.
            Directory.CreateDirectory(Home);
            return Path.Combine(Home, Guid.NewGuid().ToString("N") + ".xlsx");
        }

        public PreparedRegisterManager OpenList()
        {
            Main.OpenPage(new PreparedRegisterTab("Prepared registers"));
            // The cast assumes OpenPage made the new page current; any other tab throws
            // InvalidCastException.
            return (PreparedRegisterManager)CurrentTab;
        }

        /// <summary>
        /// The controls of the open tabs of a kind, left to right.
        /// </summary>
        public IEnumerable<T> Tabs<T>()
        {
            // Single throws when the main window has no tab control or more than one.
            return Main.Controls.OfType<TabControl>().Single().TabPages.Cast<TabPage>().SelectMany(page => page.Controls.OfType<T>());
        }

        public static UserControl CurrentTab
        {
            get { return TabManager.INSTANCE.GetControlById(TabManager.INSTANCE.GetCurrentTabId()); }
        }

        public static string CurrentCaption
        {
            get { return TabManager.INSTANCE.GetTabCaption(TabManager.INSTANCE.GetCurrentTabId()); }
        }

        public static T Entity<T>(Func<T, bool> match) where T : PersistedEntity
        {
            // Single throws on no match or on several, so a test has to name an entity that is
            // unique.
            return EntityManager.INSTANCE.GetAll<T>().Single(match);
        }

        public static Product Product(string num)
        {
            return Entity<Product>(product => product.Num == num);
        }

        /// <summary>
        /// A register stored on the server: rows of product code, amount and session.
        /// </summary>
        public static PreparedRegisterDocument Stored(string number, DateTime date, string department, DocumentStatus status,
            params (string Num, decimal Amount, string Session)[] rows)
        {
            // The register is built with its status and department, then saved; what comes back is
            // the server's saved document, not this object.
            var document = new PreparedRegisterDocument(Guid.NewGuid(), date, number)
            {
                Status = status,
                DocDepartmentTo = Entity<DepartmentEntity>(d => d.NameLocal == department)
            };
            foreach (var row in rows)
            {
                var product = Product(row.Num);
                document.Items.Add(new PreparedRegisterItem(Guid.NewGuid(), document, product, row.Amount, row.Session, product.MainUnit));
            }
            return (PreparedRegisterDocument)ServiceClientFactory.DocumentService.SaveDocument(document).CallSync();
        }

        public static PreparedRegisterDocument Load(Guid id)
        {
            return (PreparedRegisterDocument)ServiceClientFactory.DocumentService.GetDocument(DocumentType.PREPARED_REGISTER, id).CallSync();
        }

        /// <summary>
        /// The used rows of the first sheet of an .xlsx file, as "cell | cell".
        /// </summary>
        public static string[] Sheet(string file)
        {
            using (var workbook = new ClosedXML.Excel.XLWorkbook(file))
            {
                // RowsUsed and CellsUsed skip empty rows and cells, so a row with an empty cell
                // has fewer parts than the header.
                return workbook.Worksheets.First().RowsUsed().Select(row => string.Join(" | ", row.CellsUsed().Select(cell => cell.GetString()))).ToArray();
            }
        }

        /// <summary>
        /// A new external order from the Orders page with its buyer store, supplier and rows of product code and
        /// container (null: the one that the form picks).
        /// </summary>
        public static KonturExternalOrderForm NewOrder(App app, string store, string supplier, params (string Num, string Container)[] rows)
        {
            app.Main.OpenPage(new OrderTab("Orders"));
            var page = (OrdersGrid)CurrentTab;
            // The external order tab has to be selected before its New button is clicked.
            Get<XtraTabControl>(page, "tabControl").SelectedTabPage = Get<XtraTabPage>(page, "tabPageExternalOrder");
            Click(Get<KonturExternalOrderGrid>(page, "konturExternalOrderGrid"), "buttonNew");
            var form = (KonturExternalOrderForm)CurrentTab;
            form.StoreBuyer = Entity<Store>(s => s.NameLocal == store);
            form.Supplier = supplier == null ? null : Entity<User>(user => user.NameLocal == supplier);
            var view = Get<GridView>(form, "gridView");
            for (var i = 0; i < rows.Length; i++)
            {
                var product = Product(rows[i].Num);
                Type(view, i, Get<GridColumn>(form, "columnProduct"), product);
                // A null container keeps the one that the form picked for the product.
                if (rows[i].Container != null)
                {
                    Type(view, i, Get<GridColumn>(form, "columnPackageType"), product.Containers.Single(container => container.Name == rows[i].Container));
                }
            }
            return form;
        }

        /// <summary>
        /// The lines of the last preview window opened: texts, and table rows as "cell | cell".
        /// </summary>
        public static List<string> Preview()
        {
            // Application.OpenForms lists windows in the order they were opened, so Last is the
            // newest preview.
            var preview = Application.OpenForms.OfType<ReportPreviewForm>().Last();
            return preview.Document.Blocks
                .SelectMany(block => block is ReportTable ? ((ReportTable)block).Rows.Select(row => row.ToString()) : new[] { block.ToString() })
                .ToList();
        }

        /// <summary>
        /// Runs the call once the windows' background work is done (the call may close them); each modal window that
        /// it opens goes to the next answer, windows past the answers are cancelled. Returns each window's caption and
        /// message, in order.
        /// </summary>
        public static List<string> Answer(Action call, params Action<Form>[] answers)
        {
            // Work still running when the call starts could close or replace the windows that the
            // answers expect.
            WaitForBackgroundWork();
            var seen = new List<string>();
            var handled = new HashSet<Form>();
            // Tick runs on the UI thread inside the modal loop of any window that the call opens,
            // since a modal window pumps messages.
            using (var timer = new Timer { Interval = 30 })
            {
                timer.Tick += (sender, e) =>
                {
                    var form = Application.OpenForms.Cast<Form>()
                        .LastOrDefault(f => f.Modal && f.Visible && !(f is LongTaskDialog) && !handled.Contains(f));
                    if (form == null)
                    {
                        return;
                    }
                    handled.Add(form);
                    // A message box keeps its text in the private field msgbox_text; other windows
                    // have no such field and give their caption only.
                    var message = form.GetType().GetField("msgbox_text", Members)?.GetValue(form);
                    seen.Add(form.Text + (message == null ? string.Empty : ": " + message));
                    // seen already counts this window, so the nth window gets answers[n - 1]; with
                    // three answers, a fourth window is cancelled.
                    if (seen.Count <= answers.Length)
                    {
                        answers[seen.Count - 1](form);
                    }
                    else
                    {
                        form.DialogResult = DialogResult.Cancel;
                    }
                };
                timer.Start();
                call();
            }
            // The timer is gone once the call returns; windows opened later are left to the guard.
            return seen;
        }

        public static Action<Form> Press(DialogResult result)
        {
            return form => form.DialogResult = result;
        }

        /// <summary>
        /// Types the file name into a save file dialog and presses Save.
        /// </summary>
        public static Action<Form> SaveAs(string fileName)
        {
            return form =>
            {
                // The dialog form keeps its FileDialog in the private field owner, and the
                // FileDialog keeps the name box in fileNameComboBox.
                var dialog = form.GetType().GetField("owner", Members).GetValue(form);
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Members).GetValue(dialog)).Text = fileName;
                form.Controls.OfType<Button>().First(button => button.Text == "Save").PerformClick();
            };
        }

        /// <summary>
        /// A private field of the program's control (or of one of its base classes).
        /// </summary>
        public static T Get<T>(object owner, string name)
        {
            // Private fields of base classes are not returned by GetField on the derived type, so
            // each level is asked on its own; the nearest declaration wins.
            for (System.Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, Members | BindingFlags.DeclaredOnly);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static void Click(object owner, string name)
        {
            var item = Get<object>(owner, name);
            // PerformClick is looked up by name, so buttons and menu items with no common base
            // both work; EmptyTypes picks the overload without parameters.
            item.GetType().GetMethod("PerformClick", System.Type.EmptyTypes).Invoke(item, null);
        }

        /// <summary>
        /// The row menu that the view's PopupMenuShowing fills, as a right click on the focused row opens it.
        /// </summary>
        public static List<DXMenuItem> RowMenu(GridView view)
        {
            var menu = new GridViewMenu(view);
            // The delegate behind the event is read and called, so the view's handlers run as on a
            // right click.
            var handler = (PopupMenuShowingEventHandler)typeof(GridView).GetField("PopupMenuShowing", Members).GetValue(view);
            var table = view.GridControl.Controls.OfType<DataGridView>().Single();
            // With no row focused, the handle is negative and row 0 is used; the point is 2 px
            // inside the cell, turned from table to grid coordinates for CalcHitInfo.
            var cell = table.GetCellDisplayRectangle(0, Math.Max(0, view.FocusedRowHandle), false);
            var point = view.GridControl.PointToClient(table.PointToScreen(new System.Drawing.Point(cell.X + 2, cell.Y + 2)));
            handler(view, new PopupMenuShowingEventArgs(GridMenuType.Row, menu, point, view.CalcHitInfo(point)));
            return menu.Items.Cast<DXMenuItem>().ToList();
        }

        public static void ClickMenu(GridView view, string caption)
        {
            var item = RowMenu(view).Single(menuItem => menuItem.Caption == caption);
            Assert.True(item.Enabled, caption + " is disabled");
            // OnClick is protected, so it is invoked by reflection to run the item's click
            // handlers; the assert comes first, so a disabled item fails the test instead of
            // running.
            typeof(DXMenuItem).GetMethod("OnClick", Members).Invoke(item, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Edits a cell as the user does: its in-place editor gets the value, then closes.
        /// </summary>
        public static void Type(GridView view, int rowHandle, GridColumn column, object value)
        {
            // The editor opens on the focused cell, so row and column are focused before
            // ShowEditor.
            view.FocusedRowHandle = rowHandle;
            view.FocusedColumn = column;
            view.ShowEditor();
            // Single: exactly one in-place editor is open; CloseEditor then posts its value to the
            // row.
            var host = view.GridControl.Controls.Cast<Control>().Single(control => control.GetType().Name == "GridEditorHost");
            ((DevExpress.XtraEditors.BaseEdit)host.Controls[0]).EditValue = value;
            view.CloseEditor();
        }

        /// <summary>
        /// Selects rows of the view as the user does, in its table; the first one gets the focus.
        /// </summary>
        public static void Select(GridView view, params int[] rowHandles)
        {
            var table = view.GridControl.Controls.OfType<DataGridView>().Single();
            // Setting the current cell also selects it, so the selection is cleared after, leaving
            // exactly the given rows; an empty array throws.
            table.CurrentCell = table[0, rowHandles[0]];
            table.ClearSelection();
            foreach (var handle in rowHandles)
            {
                table.Rows[handle].Selected = true;
            }
        }

        /// <summary>
        /// Modal windows that no answer took within a tick (a test gone wrong) are cancelled, so that the run goes on.
        /// </summary>
        private void CloseForgottenWindows()
        {
            // The list is copied first because a cancelled window leaves OpenForms during the
            // loop. Add fails only for a window already seen on an earlier tick, which is then
            // cancelled.
            foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !(f is LongTaskDialog)).ToList())
            {
                if (!waiting.Add(form))
                {
                    Console.WriteLine("Unanswered window closed: " + form.Text);
                    form.DialogResult = DialogResult.Cancel;
                }
            }
        }

        /// <summary>
        /// Gives the background work its turn and pumps messages (the work may invoke on the windows) until the work
        /// queued so far has run to its end.
        /// </summary>
        private static void WaitForBackgroundWork()
        {
            using (var queuedBefore = new ManualResetEvent(false))
            {
                // While Turn is set, held work runs; the marker goes in behind the work queued so
                // far.
                Turn.Set();
                ThreadPool.QueueUserWorkItem(_ => queuedBefore.Set());
                // DoEvents lets work that invokes on the windows finish; the loop ends only when
                // the marker has run and no held thread is left.
                do
                {
                    Application.DoEvents();
                }
                while (!queuedBefore.WaitOne(10) || BackgroundWorkRunning());
                // Work queued after this point waits again until the next call.
                Turn.Reset();
            }
        }

        private static bool BackgroundWorkRunning()
        {
            lock (Working)
            {
                return Working.Count > 0;
            }
        }

        public void Dispose()
        {
            // Background work ends before the windows it may use are disposed.
            WaitForBackgroundWork();
            // Newest windows are disposed first, the main window last.
            foreach (var form in Application.OpenForms.Cast<Form>().Reverse().ToList())
            {
                form.Dispose();
            }
            // Disposing may queue more work; it runs to its end here.
            WaitForBackgroundWork();
            // Turn is left set so pool work after the test is not held; the next App resets it.
            Turn.Set();
            MainFormInstance.MainForm = null;
            guard.Dispose();
        }
    }
}
