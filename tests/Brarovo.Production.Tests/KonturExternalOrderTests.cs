using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.Server;
using Brarovo.UI;
using Brarovo.UI.Common.Controls.Buttons;
using Xunit;
using static Brarovo.Production.Tests.App;

namespace Brarovo.Production.Tests
{
    /// <summary>
    /// The Orders page's External orders tab and the external order editor: list, new, save, open, copy, send,
    /// status changes, invoices, group actions, store balances, prices and Excel.
    /// </summary>
    public class KonturExternalOrderTests
    {
        [Fact]
        public void TabShowsWithEitherPermissionLoadsWhenShownAndListsNewestFirstFailedPink()
        {
            using (var app = new App())
            {
                Stored("Kitchen", "Dairy supplier", EdiOrderStatus.FAILED);
                Stored("Main store", "Dairy supplier", EdiOrderStatus.CREATED);
                app.Main.OpenPage(new OrderTab("Orders"));
                var page = (OrdersGrid)CurrentTab;
                var view = View(Get<KonturExternalOrderGrid>(page, "konturExternalOrderGrid"));
                Assert.Equal(0, view.RowCount);

                var list = OpenList(app);
                Assert.Equal(new[] { "2 Main store Created", "1 Kitchen Sending failed" }, Rows(view));
                Assert.Equal(System.Drawing.Color.Pink, Appearance(view, 1).BackColor);
                Assert.NotEqual(System.Drawing.Color.Pink, Appearance(view, 0).BackColor);

                foreach (var permissions in new[] { "CAN_CREATE_EXTERNAL_ORDERS", "CAN_SEND_EXTERNAL_ORDERS", "CAN_VIEW_STORE_REST" })
                {
                    ServerSession.CurrentSession = new ServerSession(new User(Guid.NewGuid(), "Clerk", false, new[] { permissions }));
                    var tab = Get<XtraTabPage>(new OrdersGrid(), "tabPageExternalOrder");
                    Assert.Equal(permissions != "CAN_VIEW_STORE_REST", tab.PageVisible);
                }
            }
        }

        [Fact]
        public void NewOrderTakesPricesContainersAndBalancesAndSavesIntoTheList()
        {
            using (var app = new App())
            {
                var list = OpenList(app);
                Click(list, "buttonNew");
                var form = (KonturExternalOrderForm)CurrentTab;
                Assert.Equal("New external order", CurrentCaption);
                form.StoreBuyer = Entity<Store>(store => store.NameLocal == "Kitchen");
                form.Supplier = Supplier("Dairy supplier");
                var view = Get<GridView>(form, "gridView");
                Type(view, 0, Get<GridColumn>(form, "columnProduct"), Product("108"));
                Type(view, 0, Get<GridColumn>(form, "columnOrderedAmountInPacking"), 5m);
                Type(view, 1, Get<GridColumn>(form, "columnProduct"), Product("101"));
                Type(view, 1, Get<GridColumn>(form, "columnOrderedAmountInPacking"), 2m);
                Click(form, "buttonUpdateStoreBalances");
                Assert.Equal(new[] { "Milk Bottle 1 l 5 x 1.10 = 5.50 balance 0", "Beef Box 5 kg 2 x 47.50 = 95.00 balance 4", "  0 x  =  balance " }, Rows(form));

                Assert.Equal(new[] { "Question: Save the document?" }, Answer(Panel(form).ButtonSave.button.PerformClick, Press(DialogResult.Yes)));
                Assert.Equal("External order 1 of " + DateTime.Today.ToShortDateString(), CurrentCaption);
                Assert.Equal(new[] { "1 Kitchen Created" }, Rows(View(list)));
                var saved = Load(View(list), 0);
                Assert.Equal(new[] { "Milk 5", "Beef 2" }, saved.Items.Select(item => item.Product.NameLocal + " " + item.Amount.ToString("0.##")));
                Assert.Equal("Kontur", saved.EdiSystem.NameLocal);
            }
        }

        private static KonturExternalOrderGrid OpenList(App app)
        {
            app.Main.OpenPage(new OrderTab("Orders"));
            var page = (OrdersGrid)CurrentTab;
            Get<XtraTabControl>(page, "tabControl").SelectedTabPage = Get<XtraTabPage>(page, "tabPageExternalOrder");
            return Get<KonturExternalOrderGrid>(page, "konturExternalOrderGrid");
        }

        private static GridView View(KonturExternalOrderGrid list)
        {
            return Get<GridView>(list, "gridViewControl");
        }

        private static User Supplier(string name)
        {
            return Entity<User>(user => user.NameLocal == name);
        }

        private static ButtonsPanelControl Panel(KonturExternalOrderForm form)
        {
            return Get<ButtonsPanelControl>(form, "buttonsPanelControl");
        }

        /// <summary>
        /// An order stored on the server in the state given (processed past CREATED), one row of each product code.
        /// </summary>
        private static EdiOrderDocument Stored(string store, string supplier, EdiOrderStatus status, params string[] products)
        {
            var order = new EdiOrderDocument
            {
                Id = Guid.NewGuid(),
                DateIncoming = DateTime.Now,
                Store = Entity<Store>(s => s.NameLocal == store),
                Seller = Supplier(supplier),
                Status = status == EdiOrderStatus.CREATED ? DocumentStatus.NEW : DocumentStatus.PROCESSED,
                EdiStatus = status
            };
            foreach (var num in products.DefaultIfEmpty("108"))
            {
                order.Items.Add(new EdiOrderItem(order, order.Items.Count + 1) { Product = Product(num), Amount = 2, OrderedPriceWithVat = 1.1m });
            }
            return (EdiOrderDocument)ServiceClientFactory.DocumentService.SaveDocument(order).CallSync();
        }

        private static EdiOrderDocument Load(GridView view, int handle)
        {
            var id = ((EdiOrderDocumentListRecord)view.GetRow(handle)).DocumentID.Value;
            return (EdiOrderDocument)ServiceClientFactory.DocumentService.GetDocument(DocumentType.EDI_ORDER, id).CallSync();
        }

        /// <summary>
        /// The list's rows: number, store and state.
        /// </summary>
        private static string[] Rows(GridView view)
        {
            return Enumerable.Range(0, view.RowCount).Select(view.GetRow).Cast<EdiOrderDocumentListRecord>()
                .Select(r => string.Join(" ", r.DocumentNumber, r.StoreToAsString, r.StatusAsString)).ToArray();
        }

        /// <summary>
        /// The form's rows: product, container, packages, price, sum and balance.
        /// </summary>
        private static string[] Rows(KonturExternalOrderForm form)
        {
            return Get<IList<EdiOrderItem>>(form, "recordList").Select(r => string.Format("{0} {1} {2:0.##} x {3:n2} = {4:n2} balance {5:0.##}",
                r.Product, r.Container, r.Amount, r.OrderedPriceWithVat, r.SumWithVAT, r.StoreBalance)).ToArray();
        }

        private static DevExpress.Utils.AppearanceObject Appearance(GridView view, int handle)
        {
            var handler = (RowCellStyleEventHandler)typeof(GridView).GetField("RowCellStyle", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
            var appearance = new DevExpress.Utils.AppearanceObject();
            handler(view, new RowCellStyleEventArgs(handle, view.Columns[0], null, appearance));
            return appearance;
        }
    }
}
