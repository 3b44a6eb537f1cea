/*
 * Shows an order blank as a strip of tabs above one shared grid. The model keeps the items of
 * every tab. The `records` binding list holds only the selected tab's items and is refilled on
 * every tab switch. Each SetData overload follows the same order: InitSetData, AddTab for each
 * tab, EndSetData, then SelectTab. Edits made through `records` are pushed back into the model
 * with ApplyChangesToModel, and FillDocument copies the model into a blank. Store balances are
 * fetched on a thread pool thread and written into rows on the UI thread. Printing and Excel
 * export read the per-tab data from the model.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using System.Security.Permissions;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Data;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraTab;
using log4net;
using Brarovo.Common;
using Brarovo.Common.UI;
using Brarovo.Framework;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.Common.Helpers;
using Brarovo.Data;
using Brarovo.UI.Dialogs;

using DataType = Brarovo.Framework.UI.Common.DataType;
using Nomenclature = Brarovo.Data.Nomenclature;
using BrarovoTextEdit = Brarovo.Framework.UI.Common.BrarovoTextEdit;
using ApplicationException = System.ApplicationException;
using Container = Brarovo.Data.Container;
using System.Threading;
using Brarovo.Common.src;
using Brarovo.UI.Production;

namespace Brarovo.UI
{
    /// <summary>
    /// Callers supply the current date and customer party through OnGetBlankParams. They also
    /// receive tab and selection notifications through the other public events.
    /// </summary>
    public class BlankControl : XtraUserControl, IReplenishmentableDocument
    {
        /// <summary>
        /// Field name used when columnChecked is an unbound Boolean column for per-store exclusion.
        /// Comparing columnChecked.FieldName with it, or with "Selected", tells the click and
        /// check-all code which mode is active.
        /// </summary>
        private const string CheckedFieldName = "Checked";
        /// <summary>
        /// Set only by the blank overload of SetData and cleared to null by InitSetData. RenameTab
        /// and AddNewTabByUser read its Department.
        /// </summary>
        private Data.ProductionOrderBlank productionOrderBlank;
        /// <summary>
        /// Holds the last state applied by SetReadOnly, which returns early when the requested
        /// state equals this value.
        /// </summary>
        private bool readOnly;

        /// <summary>
        /// Optional search box assigned through TextSearch. SelectTab reruns the search with its
        /// text and paints its background when nothing matches.
        /// </summary>
        private BrarovoTextEdit textSearch;
        /// <summary>
        /// Rows of the selected tab only, bound as the grid's DataSource. AllowNew lets the grid's
        /// new item row create BlankItem objects. Changes made here reach the model only through
        /// ApplyChangesToModel.
        /// </summary>
        private readonly BindingList<BlankItem> records = new BindingList<BlankItem>() { AllowEdit = true, AllowNew = true, AllowRemove = true };
        /// <summary>
        /// Added to the application's message filters in the constructor and removed in Dispose.
        /// Without that removal it would stay registered after the control is gone.
        /// </summary>
        private readonly KeysFilter keysFilter;

        /// <summary>
        /// OnUpdateBlankTab receives whether at least one tab exists. It is raised after SetData
        /// with a blank, DeleteTab and AddNewTabByUser.
        /// </summary>
        public delegate void UpdateBlankTab(bool enable);
        public delegate void BlankChecked();
        public delegate BlankParams GetBlankParams();
        public delegate void TabChanged();

        public event UpdateBlankTab OnUpdateBlankTab;
        public event BlankChecked OnBlankChecked;
        /// <summary>
        /// Invoked synchronously whenever the control needs the date and customer party. With no
        /// handler, AddTab passes null parameters to the model, RefreshBalance does nothing, and
        /// Store returns null.
        /// </summary>
        public event GetBlankParams OnGetBlankParams;
        public event TabChanged OnTabChanged;

        /// <summary>
        /// Replaced by a fresh instance in every InitSetData, so a reference taken earlier through
        /// Model no longer reflects the control after a reload.
        /// </summary>
        private BlankControlModel model = new BlankControlModel();
        /// <summary>
        /// Store passed to SetItemsByStore. It is the key for each item's exclusion flag while the
        /// check column is in per-store mode.
        /// </summary>
        private Store storeFilter;
        /// <summary>
        /// Last fetched store balance. It is written on a thread pool thread, read on the UI thread
        /// by SetStoreRemains, and reused when no server refresh is requested.
        /// </summary>
        private StoreBalance balance;

        private bool showArtikl = true;
        /// <summary>
        /// EditBlank edits a blank's items. EditAmount is set by SetEditAmountMode and survives
        /// later blank reloads. ShowStores is the consolidated view with one column per customer
        /// party.
        /// </summary>
        private enum ShowType { EditBlank, EditAmount, ShowStores };
        private ShowType showType = ShowType.EditBlank;

        /// <summary>
        /// Columns that SetColumnsReadOnly leaves editable even when it is asked to make them
        /// read-only.
        /// </summary>
        private readonly List<GridColumn> editedColumns = new List<GridColumn>();

        /// <summary>
        /// Customer parties of the consolidated view. Their order fixes both the per-party grid
        /// columns and the index order of the StoreTotals arrays built for printing.
        /// </summary>
        private IList<Production.ProductionOrderParty> customerParties = new List<Production.ProductionOrderParty>(0);

		public BlankControl()
		{
			InitializeComponent();
            // Runs before the DesignMode check, so the product id column is formatted in every
            // case.
            columnProductId.DisplayFormat.Format = Brarovo.Common.src.FormatProviders.ProductFormatProvider.Instance;

			if (DesignMode) return;

            // The filter is created only outside design mode. Dispose checks it for null before
            // removing it.
            keysFilter = new KeysFilter(this);
            Application.AddMessageFilter(keysFilter);
            keysFilter.Working = true;

            // Hidden by default. SetEditAmountMode later places it next to the product column.
            columnCountPacking.Visible = false;

            // Balance loading waits for the window handle, because RefreshBalanceInternal returns
            // early without one and marshals its results back through the control.
            HandleCreated += OnHandleCreated;
		}

        private void OnHandleCreated(object sender, EventArgs eventArgs)
        {
            // No server refresh is requested, but `balance` is still null at this point, so the
            // first call fetches it anyway.
            RefreshBalance(false);
        }

        public bool ShowArtikl
        {
            get { return showArtikl; }
            set
            {
                // SetConsolidatedOrderColumns also reads this flag to decide whether it adds the
                // product id column at all.
                showArtikl = value;
                columnProductId.Visible = showArtikl;
            }
        }

        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                // SetReadOnly compares the value against the stored state before updating column
                // options. The assignment after it only repeats what SetReadOnly already stored.
                SetReadOnly(value);
                readOnly = value;
            }
        }

        public BrarovoGridView GridView { get { return gridViewBlank; } }
        public Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGrid BrarovoGrid { get { return gridBlank; } }

        public XtraTabControl TabControl { get { return tabControl; } }

        public BrarovoTextEdit TextSearch { set { textSearch = value; } }

        /// <summary>
        /// In the consolidated view this is the caller's own list, sorted in place by
        /// SetConsolidatedOrderColumns before being stored here.
        /// </summary>
        public IList<Production.ProductionOrderParty> CustomerParties
        {
            get { return customerParties; }
        }

        public BlankControlModel Model
        {
            get { return model; }
        }
        public void SelectNextTab()
        {
            // Wraps around: with three pages, moving forward from index 2 selects index 0.
            if (tabControl.SelectedTabPage == null) return;
            var i = tabControl.TabPages.IndexOf(tabControl.SelectedTabPage);
            var index = i == tabControl.TabPages.Count - 1 ? 0 : i + 1;
            tabControl.SelectedTabPage = tabControl.TabPages[index];
        }

        public void SelectPrevTab()
        {
            // Wraps around: with three pages, moving back from index 0 selects index 2.
            if (tabControl.SelectedTabPage == null) return;
            var i = tabControl.TabPages.IndexOf(tabControl.SelectedTabPage);
            var index = i == 0 ? tabControl.TabPages.Count - 1 : i - 1;
            tabControl.SelectedTabPage = tabControl.TabPages[index];
        }

        public bool IsValidWnd( int hWnd )
        {
            // True when the handle belongs to this control, its grid or its tab control. Reading
            // Handle creates a control's window if it does not exist yet.
            return ( ( hWnd == Handle.ToInt32() ) ||
                     ( hWnd == gridBlank.Handle.ToInt32() ) ||
                     ( hWnd == tabControl.Handle.ToInt32() ));
        }

        private void InitSetData()
        {
            // Begins an init block that only EndSetData closes, so every caller must call
            // EndSetData afterwards.
            tabControl.BeginInit();
            gridViewBlank.BeginInit();

            // The grid is detached before `records` is cleared. Model and pages are reset so the
            // caller can rebuild tabs from scratch.
            gridBlank.DataSource = null;
            productionOrderBlank = null;
            records.Clear();
            model = new BlankControlModel();
            tabControl.TabPages.Clear();
        }

        private void EndSetData()
        {
            // The store remains column appears only in EditAmount mode and only for users allowed
            // to view store rests. RefreshBalance checks this visibility before fetching.
            columnStoreRemains.Visible = showType == ShowType.EditAmount && Permission.CAN_VIEW_STORE_REST.IsAllowedForCurrentUser;
            if (tabControl.TabPages.Count > 0)
            {
                // `records` is filled from the first page's tab before binding. If that page is
                // not a blank tab page, a null tab is passed to the model.
                var pt = tabControl.TabPages[0] as ProductionOrderBlankTabPage;
                var t = pt == null ? null : pt.ProductionOrderBlankTab;
                records.Set(model.TabItems(t));
            }
            gridBlank.DataSource = records;
            gridBlank.RefreshDataSource();

            gridViewBlank.EndInit();
            tabControl.EndInit();

            if (tabControl.TabPages.Count > 0)
            {
                // Selecting page 0 may raise SelectedPageChanged. The SetData overloads still call
                // SelectTab themselves afterwards, because no event fires when index 0 was already
                // selected.
                tabControl.SelectedTabPageIndex = 0;
            }
        }

        /// <param name="saveData">
        /// Если true, то при перезаполнении документа попытаемся сохранить предыдущие количества в позициях, 
        /// которые присутствуют и в старом и в новом документе.
        /// </param>
        /// <returns>
        /// True если часть позиций из старого документа не была добавлена в новый.
        /// </returns>
        public bool SetData(ProductionOrderBlank blank, bool isBlankForm, bool saveData)
        {
            // Becomes true only when the previous model is kept and ApplyAmountsAndCommentsFrom
            // reports items that could not be carried over.
            var hasItemsNotAddedToNewDocument = false;

            // EditAmount mode survives a reload, while ShowStores falls back to EditBlank.
            if (showType != ShowType.EditAmount)
            {
                showType = ShowType.EditBlank;
            }

            columnChecked.Visible = isBlankForm;
            // The old model has to be captured before InitSetData replaces `model` with a new
            // instance.
            var oldModel = saveData ? model : null;

            InitSetData();

            productionOrderBlank = blank;

            if (productionOrderBlank != null && productionOrderBlank.BlankTabs.Count > 0)
            {
                foreach (var bt in productionOrderBlank.BlankTabs)
                {
                    // With the count as the number, page names run xtraTabPage1, xtraTabPage2 and
                    // so on.
                    AddTab(bt, tabControl.TabPages.Count);
                }
            }
            // Item numbers are assigned only after all tabs exist in the model.
            model.UpdateItemNumbersInTabs();

            gridViewBlank.FocusedColumn = columnProduct;
            // A non-blank form is read-only, except that the comment column is turned editable
            // again just below.
            SetReadOnly(!isBlankForm);
            
            if (!isBlankForm)
            {
                SetColumnsReadOnly(false, columnComment);
            }
            EndSetData();

            // Old amounts and comments are applied after EndSetData, so the new items are already
            // bound when they change.
            if (oldModel != null)
            {
                hasItemsNotAddedToNewDocument = model.ApplyAmountsAndCommentsFrom(oldModel);
            }

            if (productionOrderBlank != null && productionOrderBlank.BlankTabs.Count > 0 && productionOrderBlank.BlankTabs[0] != null)
            {
                SelectTab(productionOrderBlank.BlankTabs[0]);
            }
		    // Tells listeners whether the loaded blank has any tab.
		    OnUpdateBlankTab?.Invoke((productionOrderBlank != null && productionOrderBlank.BlankTabs.Count > 0));

            return hasItemsNotAddedToNewDocument;
        }

        public void SetData( List<ConsolidatedRecord> recList, List<Production.ProductionOrderParty> orderCustomers )
        {
            // Switches the control to the consolidated view. SetConsolidatedOrderColumns rebuilds
            // the grid's columns before any tab is added.
            showType = ShowType.ShowStores;

            InitSetData();
            SetConsolidatedOrderColumns( orderCustomers );
            customerParties = orderCustomers;
            ProductionOrderBlankTab firstTab = null;

            var tabList = new List<ProductionOrderBlankTab>();
            // First pass builds one tab per distinct tab name, store and number, compared by
            // AreTabsEqual with its third argument true. Tabs are then sorted ascending by Num.
            foreach (var consRec in recList)
            {
                var tab = new ProductionOrderBlankTab(consRec.TabName, consRec.StoreTo, consRec.TabNum);
                var alreadyInList = tabList.Find(t => ProductionOrderBlankTab.AreTabsEqual(t, tab, true));
                if (alreadyInList == null)
                    tabList.Add(tab);
            }
            tabList.Sort((t1, t2) => t1.Num >= t2.Num ? 1 : -1);
            foreach (var tab in tabList)
            {
                // Count plus one is passed here, so the first page's name becomes xtraTabPage2.
                AddTab(tab, tabControl.TabPages.Count + 1);
                if (firstTab == null)
                    firstTab = tab;
            }

            // Second pass puts each record into its tab in the model and appends its Item to the
            // tab's BlankItems. Both passes build the tab key the same way, so FindTab is expected
            // to succeed; a miss throws.
            foreach (var consRec in recList)
            {
                var searchTab = new ProductionOrderBlankTab( consRec.TabName, consRec.StoreTo, consRec.TabNum );
                var modelTab = model.FindTab( searchTab, true );
                if (modelTab == null)
                    throw new ArgumentNullException("tabInModel");
                model.AddItemToTab(modelTab, consRec);
                modelTab.BlankItems.Add(consRec.Item);
            }
            model.SortItemsInTabsByNumber();

            // Columns become read-only apart from those in editedColumns. The production plan
            // column was set editable directly when it was created.
            SetReadOnly( true );
            EndSetData();

            SelectTab(firstTab);
        }

        public void SetData(Data.ProductionOrderDocument document)
        {
            InitSetData();

            // A document view never shows the check column and leaves showType unchanged.
            columnChecked.Visible = false;
            ProductionOrderBlankTab firstTab = null;
            if (document != null && document.Items.Count > 0)
            {
                var tabList = new List<ProductionOrderBlankTab>();
                foreach (var item in document.Items)
                {
                    // FranchiseStoreId is copied onto the tab. Tabs are compared with
                    // AreTabsEqual's third argument false, unlike the consolidated overload.
                    var tab = new ProductionOrderBlankTab(item.TabName, item.Store, item.TabNum)
                    {
                        FranchiseStoreId = item.FranchiseStoreId
                    };

                    var alreadyInList = tabList.Find(t => ProductionOrderBlankTab.AreTabsEqual(t, tab, false));
                    if (alreadyInList == null)
                        tabList.Add(tab);
                }
                tabList.Sort((t1, t2) => t1.Num >= t2.Num ? 1 : -1);
                foreach (var tab in tabList)
                {
                    AddTab(tab, tabControl.TabPages.Count + 1);
                    if (firstTab == null)
                        firstTab = tab;
                }

                foreach (var dItem in document.Items)
                {
                    // The search key omits FranchiseStoreId and uses the same false comparison
                    // flag as the tab pass above.
                    var searchTab = new ProductionOrderBlankTab(dItem.TabName, dItem.Store, dItem.TabNum);
                    var modelTab = model.FindTab(searchTab, false);
                    var blankItem = new BlankItem( dItem );
                    if (modelTab == null)
                        throw new ArgumentNullException("tabInModel");
                    model.AddItemToTab(modelTab, blankItem);
                    modelTab.BlankItems.Add(blankItem.Item);
                }
            }
            // Runs even for a null or empty document. In that case no tab exists, `firstTab` stays
            // null, and SelectTab(null) leaves the grid empty.
            model.SortItemsInTabsByNumber();

            SetReadOnly(true);
            EndSetData();

            SelectTab(firstTab);
        }

        private void SetConsolidatedOrderColumns( List<Production.ProductionOrderParty> orderCustomers )
        {
            // Clears every column and adds back only the ones listed below. The comment, pack
            // count, count and store remains columns are left out of this view.
            gridViewBlank.Columns.Clear();
            gridViewBlank.ColumnPanelRowHeight = 35;

            columnComment.Visible = false;
            columnCountPacking.Visible = false;
            columnUnit.Visible = false;
            columnCount.Visible = false;

            // `cols` numbers the visible positions. With ShowArtikl on and two parties, the
            // positions run number 0, check 1, article 2, product 3, unit 4, packing 5, parties 6
            // and 7, reorder 8, remainder 9, total 10, packages plan 11, units plan 12.
            var cols = 0;
            columnNumber.Fixed = FixedStyle.Left;
            columnNumber.OptionsColumn.FixedWidth = true;
            columnNumber.VisibleIndex = cols++;
            columnNumber.Width = 30;
            gridViewBlank.Columns.Add( columnNumber );

            columnChecked.Fixed = FixedStyle.Left;
            columnChecked.OptionsColumn.FixedWidth = true;
            columnChecked.Visible = true;
            columnChecked.VisibleIndex = cols++;
            columnChecked.Width = 15;
            gridViewBlank.Columns.Add( columnChecked );

            if (showArtikl)
            {
                columnProductId.Fixed = FixedStyle.Left;
                columnProductId.OptionsColumn.FixedWidth = true;
                columnProductId.VisibleIndex = cols++;
                columnProductId.Width = 60;
                gridViewBlank.Columns.Add(columnProductId);
            }

            columnProduct.Fixed = FixedStyle.Left;
            columnProduct.OptionsColumn.FixedWidth = true;
            columnProduct.VisibleIndex = cols++;
            columnProduct.Width = 210;
            gridViewBlank.Columns.Add( columnProduct );

            columnUnit.Fixed = FixedStyle.Left;
            columnUnit.OptionsColumn.FixedWidth = true;
            columnUnit.Visible = true;
            columnUnit.VisibleIndex = cols++;
            columnUnit.Width = 90;
            gridViewBlank.Columns.Add( columnUnit );

            columnPacking.Visible = true;
            columnPacking.VisibleIndex = cols++;
            gridViewBlank.Columns.Add(columnPacking);

            // Sorts the caller's list in place. The same list is then stored as customerParties,
            // so column order and StoreTotals index order agree.
            orderCustomers.Sort();
            var storeWidth = 100;
            for (var i = 0; i < orderCustomers.Count; i++)
            {
                var cust = orderCustomers[i];
                // One read-only unbound decimal column per party, keyed by the party's Id string.
                // Tag keeps the party so that CustomDrawCell can compare its amounts.
                var customerColumn = new GridColumn
                                         {
                                             AppearanceHeader = { Options = { UseTextOptions = true }, TextOptions = { WordWrap = WordWrap.Wrap } },
                                             Caption = cust.ToString(),
                                             FieldName = cust.Id.ToString(),
                                             Name = cust.Id.ToString(),
                                             Tag = cust,
                                             Width = storeWidth,
                                             DisplayFormat = { FormatString = "f3", FormatType = FormatType.Numeric },
                                             OptionsColumn = { AllowEdit = false },
                                             Visible = true,
                                             VisibleIndex = cols++,
                                             SortMode = ColumnSortMode.Value,
                                             UnboundType = UnboundColumnType.Decimal,
                                             SummaryItem = { DisplayFormat = "{0:f3}", SummaryType = DevExpress.Data.SummaryItemType.Sum }
                                         };
                gridViewBlank.Columns.Add( customerColumn );
            }

            var columnReorderPackage = new GridColumn()
                                           {
                                               Fixed = FixedStyle.Right,
                                               VisibleIndex = cols++,
                                               DisplayFormat = { FormatString = "f3", FormatType = FormatType.Numeric },
                                               SummaryItem = { DisplayFormat = "{0:f3}", SummaryType = DevExpress.Data.SummaryItemType.Sum },
                                               FieldName = "ReOrderPackageAmount",
                                               OptionsColumn = { FixedWidth = true, AllowEdit = false },
                                               Caption = Resources.BlankControlReorder,
                                               Width = storeWidth,
                                               Name = "columnReOrder",
                                               Visible = true,
                                           };
            columnReorderPackage.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            columnReorderPackage.AppearanceCell.Options.UseTextOptions = true;
            // Reorder, total ordered and both production plan columns use a bold cell font. The
            // remainder column below uses the regular style.
            columnReorderPackage.AppearanceCell.Font = new Font( "Tahoma", 8.25f, FontStyle.Bold );
            columnReorderPackage.AppearanceCell.Options.UseFont = true;
            columnReorderPackage.AppearanceCell.Options.UseTextOptions = true;


            gridViewBlank.Columns.Add( columnReorderPackage );

            var columnRemainder = new GridColumn()
                                      {
                                          Fixed = FixedStyle.Right,
                                          VisibleIndex = cols++,
                                          DisplayFormat = { FormatString = "f3", FormatType = FormatType.Numeric },
                                          SummaryItem =
                                              {
                                                  DisplayFormat = "{0:f3}",
                                                  SummaryType = DevExpress.Data.SummaryItemType.Sum
                                              },
                                          FieldName = "Remainder",
                                          OptionsColumn = { FixedWidth = true, AllowEdit = false },
                                          Caption = Resources.BlankControlRemainder,
                                          Width = storeWidth,
                                          Name = "columnRemainder",
                                          Visible = true,
                                      };
            columnRemainder.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            columnRemainder.AppearanceCell.Options.UseTextOptions = true;
            columnRemainder.AppearanceCell.Font = new Font( "Tahoma", 8.25f, FontStyle.Regular );
            columnRemainder.AppearanceCell.Options.UseFont = true;
            columnRemainder.AppearanceCell.Options.UseTextOptions = true;

            gridViewBlank.Columns.Add( columnRemainder );

            var columnTotalCount = new GridColumn()
                                       {
                                           Fixed = FixedStyle.Right,
                                           VisibleIndex = cols++,
                                           DisplayFormat = { FormatString = "f3", FormatType = FormatType.Numeric },
                                           SummaryItem =
                                               {
                                                   DisplayFormat = "{0:f3}",
                                                   SummaryType = DevExpress.Data.SummaryItemType.Sum
                                               },
                                           FieldName = "TotalOrderedPackageAmount",
                                           OptionsColumn = { FixedWidth = true, AllowEdit = false },
                                           Caption = Resources.BlankControlTotalOrder,
                                           Width = storeWidth,
                                           Name = "columnTotalCount",
                                           Visible = true,
                                       };
            columnTotalCount.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            columnTotalCount.AppearanceCell.Options.UseTextOptions = true;
            columnTotalCount.AppearanceCell.Font = new Font( "Tahoma", 8.25f, FontStyle.Bold );
            columnTotalCount.AppearanceCell.Options.UseFont = true;
            columnTotalCount.AppearanceCell.Options.UseTextOptions = true;
           

            gridViewBlank.Columns.Add( columnTotalCount );

            // Its SummaryItem sets only a display format, with no sum type, as does the units plan
            // column after it.
            var columnRealPackageCount = new GridColumn()
                                             {
                                                 Fixed = FixedStyle.Right,
                                                 VisibleIndex = cols++,
                                                 DisplayFormat = { FormatString = "f3", FormatType = FormatType.Numeric },
                                                 SummaryItem = { DisplayFormat = "{0:f3}" },
                                                 FieldName = "ProductionPlanInContainers",
                                                 OptionsColumn = { FixedWidth = true, AllowEdit = false },
                                                 Caption = Resources.BlankControlProductionPlanInContainers,
                                                 Width = storeWidth,
                                                 Name = "columnRealPackageCount",
                                                 Visible = true,
                                             };
            columnRealPackageCount.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            columnRealPackageCount.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Near;
            columnRealPackageCount.AppearanceHeader.Options.UseTextOptions = true;

            columnRealPackageCount.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            columnRealPackageCount.AppearanceCell.Options.UseTextOptions = true;
            columnRealPackageCount.AppearanceCell.Font = new Font( "Tahoma", 8.25f, FontStyle.Bold );
            columnRealPackageCount.AppearanceCell.Options.UseFont = true;
            columnRealPackageCount.AppearanceCell.Options.UseTextOptions = true;


            // The only editable column in this view. It uses the decimal editor with minimum value
            // zero.
            var columnRealCount = new GridColumn()
                                      {
                                          Fixed = FixedStyle.Right,
                                          VisibleIndex = cols,
                                          DisplayFormat = { FormatString = "f3", FormatType = FormatType.Numeric },
                                          SummaryItem =
                                              {
                                                  DisplayFormat = "{0:f3}",
                                              },
                                          ColumnEdit = repositoryItemAmount,
                                          FieldName = "ProductionPlan",
                                          OptionsColumn = { FixedWidth = true, AllowEdit = true },
                                          Caption = Resources.BlankControlProductionPlanUnits,
                                          Width = storeWidth,
                                          Name = "columnRealCount",
                                          Visible = true,
                                      };
            columnRealCount.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            columnRealCount.AppearanceCell.Options.UseTextOptions = true;
            columnRealCount.AppearanceCell.Font = new Font( "Tahoma", 8.25f, FontStyle.Bold );
            columnRealCount.AppearanceCell.Options.UseFont = true;
            columnRealCount.AppearanceCell.Options.UseTextOptions = true;

            gridViewBlank.Columns.Add( columnRealCount );

            gridViewBlank.FocusedColumn = columnRealCount;

            // Becomes the sole entry in editedColumns, so later SetReadOnly calls leave it
            // editable.
            editedColumns.Clear();
            editedColumns.Add(columnRealCount);

            gridViewBlank.Columns.Add( columnRealPackageCount );
            
            // Keeps the set widths instead of squeezing all columns into the view's width.
            gridViewBlank.OptionsView.ColumnAutoWidth = false;
        }

		//обновляет строки чтобы пересчитать числовые поля
		public void RefreshRecords()
		{
            // Afterwards the balance is refetched from the server, since refreshed rows may need
            // new remains.
            model.EnumItemsInTabs( item => item.Refresh() );
		    RefreshBalance(true);
		}

		public bool SelectNextRecord(bool fromStart, string searchText)
		{
			// The search starts one row below the focused row. GetCurrentSearchRowHandle turns 0
			// and negative handles into 0, so with row 3 focused the search begins at row 4.
			var startIndex = GetCurrentSearchRowHandle() + 1;
            if( fromStart ) 
                startIndex = 0;

            if (SearchForward(records, startIndex, searchText, -1))
                return true;

            // Tabs after the selected one are searched from their first item, in model order. With
            // fromStart, every tab is searched, the current one included. Tabs before the current
            // one are never revisited.
            var foundTab = fromStart;
            int tabIndex = -1;
            foreach (var tab in model.Tabs)
            {
                // The model's tab order is treated as matching the page order, so this counter
                // doubles as the page index.
                tabIndex++;
                if( !foundTab )
                {
                    if (tab == GetSelectedTab()) 
                        foundTab = true;
                }
                else
                {
                    if (SearchForward(model.TabItems(tab).ToList(), 0, searchText, tabIndex))
                        return true;
                }
            }

            return false;
		}

        private bool SearchForward(IList<BlankItem> blankItems, int startIndex, string searchText, int tabIndex)
        {
            // A tabIndex of -1 means the current tab's `records`. Otherwise the page is switched
            // first, whose SelectedPageChanged handler reloads `records` before the row is
            // focused. The list index is used directly as the row handle.
            for (var i = startIndex; i < blankItems.Count; i++)
            {
                if (BlankItemContainsText(blankItems[i], searchText))
                {
                    if (tabIndex >= 0) tabControl.SelectedTabPage = tabControl.TabPages[tabIndex];
                    SetCurrentSearchRowHandle(i);
                    return true;
                }
            }
            return false;
        }

		public void SelectPrevRecord( string searchText )
		{
            // Returns at once when the focused row is 0 or lower, so earlier tabs are not searched
            // in that case.
            var startIndex = GetCurrentSearchRowHandle() - 1;
			if (startIndex < 0) return;

            if (SearchBackward(records, startIndex, searchText, -1))
                return;

            // Walks tabs from last to first. Only tabs before the selected one are searched, each
            // from its last item, nearest tab first.
            var foundTab = false;
            var reverseModelTabs = model.Tabs.ToList();
            var tabIndex = reverseModelTabs.Count;
            for (var i = reverseModelTabs.Count - 1; i >= 0; i--)
            {
                var tab = reverseModelTabs[i];
                tabIndex--;
                if (!foundTab)
                {
                    if (tab == GetSelectedTab())
                        foundTab = true;
                }
                else
                {
                    var items = model.TabItems(tab).ToList();
                    if (SearchBackward(items, items.Count - 1, searchText, tabIndex))
                        return;
                }
            }
        }

        private bool SearchBackward(IList<BlankItem> blankItems, int startIndex, string searchText, int tabIndex)
        {
            for (var i = startIndex; i >= 0; i--)
            {
                if (BlankItemContainsText(blankItems[i], searchText))
                {
                    if (tabIndex >= 0)
                        tabControl.SelectedTabPage = tabControl.TabPages[tabIndex];
                    SetCurrentSearchRowHandle(i);
                    return true;
                }
            }

            return false;
        }

        private bool BlankItemContainsText(BlankItem item, string textToSearch)
		{
			// Rows without a product, such as a new item row, never match.
			if (item.Product == null)
			{
				return false;
			}

	        // Both sides are lowered, so matching ignores case. It checks the local product name
	        // and, when present, the product's Num.
	        textToSearch = textToSearch.ToLower();

	        if (item.Product.NameLocal.ToLower().Contains(textToSearch))
	        {
		        return true;
	        }

	        if (item.Product.Num != null && item.Product.Num.ToLower().Contains(textToSearch))
	        {
		        return true;
	        }

		    return false;
		}

		private void SetCurrentSearchRowHandle(int i)
		{
			gridViewBlank.FocusedRowHandle = i;
		}

		private int GetCurrentSearchRowHandle()
		{
            // Negative handles, such as the new item row or filter row, and handle 0 all give 0.
            if (gridViewBlank.FocusedRowHandle > 0)
			{
				return gridViewBlank.FocusedRowHandle;
			}
			return 0;
		}

        public void FillDocument( ProductionOrderBlank productionOrderBlankParam )
        {
            // Rebuilds the blank's tab list in page order. Each tab's Num is reset to its 0-based
            // page position, and its BlankItems are replaced by the model's items that have a
            // product. The tab objects are the ones the pages hold, so pages see the new numbers
            // too.
            productionOrderBlankParam.BlankTabs.Clear(); 
            for( var i = 0; i < tabControl.TabPages.Count; i++ )
            {
                var pt = (ProductionOrderBlankTabPage)tabControl.TabPages[i];
                var t = pt.ProductionOrderBlankTab;
                t.Num = i;
                t.BlankItems.Set(model.TabItems(t).Where(blankItem => blankItem.Product != null).Select(blankItem => blankItem.Item));
                productionOrderBlankParam.BlankTabs.Add(t);
            }
        }

        public bool IsProductionPlanColumn(GridColumn column)
        {
            if (column == null)
            {
                throw new ArgumentNullException("column");
            }

            // Covers both production plan columns of the consolidated view, by field name.
            return column.FieldName == "ProductionPlan" || column.FieldName == "ProductionPlanInContainers";
        }

        private void SetReadOnly(bool readOnlyParam)
        {
            // Returns early when the state is unchanged. Only the product, packing, pack count and
            // comment columns are affected.
            if (readOnly == readOnlyParam)
                return;
            readOnly = readOnlyParam;
            SetColumnsReadOnly(readOnlyParam, columnProduct, columnPacking, columnCountPacking, columnComment);
        }

        private void SetColumnsReadOnly(bool readOnlyParam, params GridColumn[] columns)
        {
            foreach (var col in columns)
            {
                // A column listed in editedColumns stays editable, movable and focusable and is
                // never marked ReadOnly. After SetEditAmountMode, for example, SetReadOnly(true)
                // still leaves the pack count column editable.
                var forcedEditable = editedColumns.Contains(col);
                col.OptionsColumn.AllowEdit = col.OptionsColumn.AllowMove = col.OptionsColumn.AllowFocus = !readOnlyParam || forcedEditable;
                col.OptionsColumn.ReadOnly = readOnlyParam && (!forcedEditable);
            }
        }

        /// <summary>
        /// Установка возможности добавления записи
        /// </summary>
        /// <param name="visible">видимость</param>
        public void SetNewItemRowVisible(bool visible)
        {
            gridViewBlank.OptionsView.NewItemRowPosition = visible ? NewItemRowPosition.Bottom : NewItemRowPosition.None;
        }

        public void SetEditAmountMode()
        {
            showType = ShowType.EditAmount;
            ReadOnly = true;

            gridBlank.BeginInit();
            gridViewBlank.BeginInit();
            try
            {
                // The product column gives up 90 pixels of width to make room for the pack count
                // column placed right after it.
                columnProduct.Width -= 90;
                columnCountPacking.VisibleIndex = columnProduct.VisibleIndex + 1;
                // The count column is rebound to total product count. Format "0.###" shows at most
                // three decimals without trailing zeros.
                columnCount.FieldName = "TotalProductCount";
                columnCount.Caption = Resources.BlankControlTotalProductCount;
                columnCount.DisplayFormat.FormatType = FormatType.Numeric;
                columnCount.DisplayFormat.FormatString = "0.###";

                gridViewBlank.FocusedColumn = columnCountPacking;
                editedColumns.Clear();
                editedColumns.Add(columnCountPacking);
                SetColumnsReadOnly(false, columnCountPacking);
            }
            finally
            {
                gridBlank.EndInit();
                gridViewBlank.EndInit();
            }
        }

        public void SelectProduct(Product product)
        {
            // Searches tabs in page order and stops at the first item whose product equals the
            // argument. Selecting the page reloads `records` before the row is looked up in it.
            foreach (ProductionOrderBlankTabPage tabPage in tabControl.TabPages)
            {
                var tab = tabPage.ProductionOrderBlankTab;
                foreach (var item in model.TabItems(tab))
                {
                    if (Equals(item.Product, product))
                    {
                        tabControl.SelectedTabPage = tabPage;
                        gridViewBlank.FocusedRowHandle = gridViewBlank.GetRowHandle(records.IndexOf(item));
                        return;
                    }
                }
            }
        }

        public void ClearCounts()
        {
            // Clears pack counts in every tab, not only the visible one.
            model.EnumItemsInTabs(item => item.CountPacking = 0);
            gridBlank.RefreshDataSource();
        }

        public BlankItem GetSelectedItem()
        {
            // Null when no BlankItem stands behind the focused handle, for example when the index
            // is out of range.
            return GetItemByHandle<BlankItem>(gridViewBlank, gridViewBlank.FocusedRowHandle);
        }

        /// <summary>
        /// Возвращает элемент данных отображаемый в указанной строке грида
        /// </summary>
        /// <typeparam name="T">Тип элемента данных</typeparam>
        /// <param name="view">Вид</param>
        /// <param name="handle">Handle строки</param>
        /// <returns>Элемент данных или null, если тип не совпадает</returns>
        public T GetItemByHandle<T>(ColumnView view, int handle) where T : BlankItem
        {
            // The view's DataSource must be an IList of BlankItem, as the `records` binding list
            // is. Otherwise, or when the row is not a T, the result is null.
            return GetItemByIndex<T>(view.DataSource as IList<BlankItem>, view.GetDataSourceRowIndex(handle));
        }

        public T GetItemByIndex<T>(IList<BlankItem> items, int index) where T : BlankItem
        {
            // Bounds are checked here, so negative indexes from special rows give null rather than
            // throwing.
            return items != null && index >= 0 && index < items.Count ? items[index] as T : default(T);
        }

        public List<T> GetSelectedRows<T>(Predicate<T> predicate) where T : BlankItem
        {
            var result = new List<T>();

            // Only rows of the current tab are examined. The cast to T throws when a row is not a
            // T, so T must match the row type in use.
            foreach (var baseBlankItem in records)
            {
                var record = (T)baseBlankItem;

                if(record.Selected)
                {
                    // A null predicate accepts every selected row.
                    if (predicate == null || predicate(record))
                    {
                        result.Add( record );
                    }
                }
            }

            return result;
        }

        public ProductionOrderBlankTabPage GetSelectedTabPage()
        {
            return tabControl.SelectedTabPage as ProductionOrderBlankTabPage;
        }

        public ProductionOrderBlankTab GetSelectedTab()
        {
            // Null when no page is selected or the page is not a blank tab page.
            return !(tabControl.SelectedTabPage is ProductionOrderBlankTabPage)
                ? null : (tabControl.SelectedTabPage as ProductionOrderBlankTabPage).ProductionOrderBlankTab;
        }

        public IEnumerable<BlankItem> GetCurrentTabRecords()
        {
            // Requires a selected blank tab page. It returns the model's items for it rather than
            // the bound `records`.
            if( tabControl.SelectedTabPage == null ) 
                throw new ArgumentNullException("SelectedTabPage");
            
            var pt =  (ProductionOrderBlankTabPage) tabControl.SelectedTabPage;
            return model.TabItems(pt.ProductionOrderBlankTab);
        }

        public void FitColumns()
        {
            gridViewBlank.BestFitColumns();
        }

        /// <summary>
        /// Применить переданные массиву записей к модели.
        /// </summary>
        private void ApplyChangesToModel()
        {
            // Writes the current `records` into the model for the selected tab. Every change to
            // the order or content of `records` must end here, or the model keeps the old items.
            model.SetTabItems(GetSelectedTab(), records);
        }

		public void MoveRecord(int handle, int newHandle)
		{
		    // Dropping on the new item row moves the item to the last index, and dropping on the
		    // filter row moves it to index 0. With five records, a drop on the new item row gives
		    // index 4.
		    if (gridViewBlank.IsNewItemRow(newHandle))
		    {
		        newHandle = records.Count - 1;
		    }
		    else if (gridViewBlank.IsFilterRow(newHandle))
		    {
		        newHandle = 0;
		    }
			// The source handle is mapped to a list index, while the target handle is used as a
			// list index directly. The item is removed first, so the insert position counts the
			// list without it.
			var item = records[gridViewBlank.GetDataSourceRowIndex(handle)];
			records.Remove(item);

			records.Insert(newHandle, item);
			ApplyChangesToModel();
            UpdateCurrentTabItemNumbers();

			gridViewBlank.FocusedRowHandle = newHandle;
            gridBlank.RefreshDataSource();
		}

	    public void DeleteAllZeroRecords(ProductionOrderDocument document)
        {
            // Zero rows are removed from the model and the document, and the control is then
            // reloaded through the document overload, which makes it read-only again.
            model.DeleteZeroRecords();
            model.ApplyToDocument(document, true);
            SetData(document);
        }

	    public void DeleteSelectedRecord( BlankItem deletedItem )
	    {
	        if (deletedItem == null)
	        {
	            throw new ArgumentNullException("deletedItem");
	        }

	        // Removal touches only the current tab's `records`. The model follows through
	        // ApplyChangesToModel, and numbers are reassigned afterwards.
	        records.Remove( deletedItem);
            ApplyChangesToModel();
	        UpdateCurrentTabItemNumbers();

            gridBlank.RefreshDataSource();
	    }

        private bool BlankAlreadyContainsProductWithAllPossibleContainers(Product product)
        {
            // True only when every non-deleted container of the product already appears on an item
            // in some tab, and an item without a container also exists. With containers A and B
            // and items for A, B and one with no container, it is true. Without the no-container
            // item it is false. For a product with no containers, only the no-container item
            // decides.
            var items = model.AllTabsItemsForProduct(product).ToArray();
            if (product.NonDeletedContainers.All(c => items.Any(item => c.Equals(item.Container))))
            {
                return items.Any(item => Container.IsNullOrEmpty(item.Container));
            }

            return false;
        }

        /// <summary>
        /// Добавить товары в грид
        /// </summary>
		public BlankItem AddProductToGrid(bool bInsetBefor, IList pcList)
        {
            // The new row is placed relative to the focused item.
            var selItem = GetSelectedItem();

            Product comm = null;
            Container selectedContainer = null;
            // Takes the first product in the list that is not a service and is not fully covered
            // yet. When none qualifies the method returns null and nothing is added.
            foreach (Product curProduct in pcList)
            {
                if (curProduct.Type != ProductType.SERVICE &&
                    !BlankAlreadyContainsProductWithAllPossibleContainers(curProduct))
                {
                    comm = curProduct;
                    selectedContainer = GetContainer(curProduct);
                    break;
                }
            }

            if (comm == null)
            {
                return null;
            }

            // The new item gets a fresh Id, the container chosen by GetContainer and a second
            // constructor argument of 0.
            var item = new BlankItem(
                new ProductionOrderBlankItem(comm)
                {
                    Id = GuidGenerator.Next(),
                    Container = selectedContainer,
                },
                0);

            if (selItem != null)
            {
                // The code treats Number as one-based, because the focus step below uses Number
                // minus 1 as the index. With the selected item at Number 3 (index 2), inserting
                // after uses index 3 and inserting before uses index 2.
                var newHandle = selItem.Number;
                if (bInsetBefor)
                {
                    --newHandle;
                    if (newHandle < 0)
                        newHandle = 0;
                }

                // Past the end of the list the item is appended instead.
                if (newHandle < records.Count)
                {
                    records.Insert(newHandle, item);
                }
                else
                {
                    records.Add(item);
                }
            }
            else
            {
                records.Add(item);
            }

            // Numbers are reassigned before the focus step, which reads the new item's Number.
            UpdateCurrentTabItemNumbers();

            gridBlank.RefreshDataSource();
            gridViewBlank.FocusedRowHandle = gridViewBlank.GetRowHandle(item.Number - 1);
            gridViewBlank.FocusedColumn = columnProduct;
            gridViewBlank.ShowEditor();

            // The model is updated last, once the row is focused and its editor is open.
            ApplyChangesToModel();
            return item;
        }

        private Container GetContainer(Product itemProduct)
        {
            if (itemProduct == null)
            {
                return null;
            }

            Container selectedContainer = null;
            // A container is chosen only when the product already has an item without a container
            // in some tab. Otherwise null is returned, so the first item of a product gets no
            // container.
            if (model.AllTabsItems.Any(item => item.Product != null && item.Product.Equals(itemProduct) && Container.IsNullOrEmpty(item.Container)))
            {
                // Picks the lowest non-deleted container that no item of the product uses yet.
                // With containers A before B, and existing items with no container and with A, the
                // result is B.
                selectedContainer = itemProduct.NonDeletedContainers
                    .OrderBy(c => c)
                    .FirstOrDefault(container => model.AllTabsItemsForProduct( itemProduct ).Select(item => item.Container).All(c => !container.Equals(c)));
            }

            return selectedContainer;        
        }

        /// <summary>
        /// Подключить к пикеру выбора товара фильтр, скрывающий товары, уже добавленные со всеми фасовками.
        /// </summary>
        /// <param name="pcModel">Модель для выбора товара</param>
        public void AddProductCompletionFilter(ProductCompletionModel pcModel)
        {

            // Hides from the picker every product for which
            // BlankAlreadyContainsProductWithAllPossibleContainers is true.
            pcModel.AddHardFilter("", product => !BlankAlreadyContainsProductWithAllPossibleContainers(product));
        }

        /// <summary>
        /// Обновить номера строк в текущей вкладке
        /// </summary>
        public void UpdateCurrentTabItemNumbers()
        {
            // Renumbers only the current tab's `records`. Other tabs keep their numbers.
            BlankControlModel.UpdateItemNumbers(records);
        }

        /// <summary>
        /// Возвращает все товары заказа без повторений
        /// </summary>
        public IEnumerable<Pair<Product, Container>> ProductsWithContainers
        {
            get
            {
                // Covers all tabs, with duplicates removed by the Pair type's equality.
                return model.AllTabsItems.Select(blankItem => new Pair<Product, Container>(blankItem.Item.Product, blankItem.Container)).Distinct();
            }
        }

		// вставляет новую заклдку
        private void AddTab(ProductionOrderBlankTab tab, int number)
		{
			// The page Name is "xtraTabPage" plus number plus one. The tab's full name is used for
			// both the caption and the tooltip.
			var newTab = new ProductionOrderBlankTabPage();
            newTab.Name = "xtraTabPage" + (number + 1);
			newTab.PageVisible = true;
			newTab.Text = tab.FullTabName;
            newTab.Tooltip = newTab.Text;
            newTab.ProductionOrderBlankTab = tab;
		    // The page is added before the tab reaches the model. If adding it raises
		    // SelectedPageChanged, SelectTab skips the tab because the model does not contain it
		    // yet.
		    tabControl.TabPages.Add(newTab);

            model.AddTab(tab, OnGetBlankParams == null ? null : OnGetBlankParams());
		}

		// удаляет текущую вкладку из грида и из документа
		public void DeleteTab()
		{
			// Does nothing without a selected blank tab page.
			var selectedTabPage = GetSelectedTabPage();
			if (selectedTabPage == null) return;

			var tab = selectedTabPage.ProductionOrderBlankTab;
            // Asks for confirmation only when the tab has items.
            if ( model.TabItems(tab).Any() && DialogResult.Yes != GuiUtil.ShowYesNoMessageBox(this, 
                String.Format(Resources.BlankControlDeleteBookmark, tab.Name), Resources.WarningMessageCaption))
			    return;

			model.RemoveTab(tab);
            tabControl.BeginInit();
		    // The previous page is selected afterwards, clamped to 0. Deleting the page at index 2
		    // selects index 1, and deleting index 0 selects the new index 0.
		    var i = tabControl.SelectedTabPageIndex - 1;
            if( i < 0) i = 0;
            tabControl.TabPages.Remove(selectedTabPage);
            tabControl.EndInit();
            
            if (tabControl.TabPages.Count > 0)
                tabControl.SelectedTabPage = tabControl.TabPages[i];
            else SelectTab(null);
            OnUpdateBlankTab?.Invoke((tabControl.TabPages.Count > 0));
		}

		public void RenameTab()
		{
			// Does nothing without a selected blank tab page.
			var pageToRename = GetSelectedTabPage();
			if (pageToRename == null) return;

            // The dialog is given the blank's department, so a blank must have been loaded through
            // SetData.
            var nameDialog = new BlankTabName(pageToRename.ProductionOrderBlankTab, productionOrderBlank.Department);
            nameDialog.ShowDialog();

	        if (nameDialog.DialogResult != DialogResult.OK)
				return;

	        var newTab = nameDialog.Tab;
	        // The dialog result is ignored when it describes the same tab, with name and store
	        // set.
	        if (newTab.Name != null &&
	            newTab.Store != null &&
                ProductionOrderBlankTab.AreTabsEqual(newTab, pageToRename.ProductionOrderBlankTab, false))
	        {
	            return;
	        }

            // The name must be non-empty and differ from every other page's name.
            if (!IsTabNameAcceptable(newTab.Name, pageToRename))
		    {
                GuiUtil.ShowMessageBox(this, Resources.BlankControlUnacceptableBookmarkName, Resources.ErrorMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
		        return;
		    }

		    // The existing tab object, shared by the page and the model, is changed in place
		    // rather than replaced.
		    var tab = pageToRename.ProductionOrderBlankTab;

            tab.Name = newTab.Name;
		    tab.Num = newTab.Num;
            tab.Store = newTab.Store;
            tab.BlankItems.Clear();
            tab.BlankItems.AddRange(newTab.BlankItems);

            tabControl.BeginInit();
		    pageToRename.Text = newTab.FullTabName;
            tabControl.EndInit();
		}

	    public void AddNewTabByUser()
        {
            // The dialog is given the current page count and the blank's department.
            var newTabDialog = new BlankTabName(tabControl.TabPages.Count, productionOrderBlank.Department);
            newTabDialog.ShowDialog();

	        if (newTabDialog.DialogResult == DialogResult.OK)
	        {
	            var newTab = newTabDialog.Tab;

	            if (!IsTabNameAcceptable(newTab.Name, null))
	            {
	                GuiUtil.ShowMessageBox(this, Resources.BlankControlUnacceptableBookmarkName, Resources.ErrorMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
	                return;
	            }

	            tabControl.BeginInit();
	            AddTab( newTab, tabControl.TabPages.Count );
	            tabControl.EndInit();

	            // Tab names are unique after IsTabNameAcceptable, so selecting the page by name
	            // finds the new tab.
	            foreach (ProductionOrderBlankTabPage tabPage in tabControl.TabPages)
	            {
	                if (tabPage.ProductionOrderBlankTab.Name == newTab.Name)
	                {
	                    tabControl.SelectedTabPage = tabPage;
	                    break;
	                }
	            }
	        }

            // Raised even when the dialog was cancelled.
            OnUpdateBlankTab?.Invoke((tabControl.TabPages.Count > 0));
		}

        private bool IsTabNameAcceptable(string tabName, ProductionOrderBlankTabPage curTab)
	    {
            // Null or empty names are rejected.
            if (string.IsNullOrEmpty(tabName))
            {
                return false;
            }

	        foreach (ProductionOrderBlankTabPage tabPage in tabControl.TabPages)
	        {
                // Names are compared exactly and case-sensitively. The page being renamed is
                // skipped, and a null curTab compares against all pages.
                if (tabPage != curTab && tabPage.ProductionOrderBlankTab.Name == tabName)
                {
                    return false;
                }
	        }

	        return true;
	    }

        private void tabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            var selectedTab = ((ProductionOrderBlankTabPage)e.Page).ProductionOrderBlankTab;
            // Passing true makes SelectTab reuse the cached balance instead of asking the server
            // again.
            SelectTab(selectedTab, true);
            OnTabChanged?.Invoke();
        }

	    private void SelectTab(ProductionOrderBlankTab tab, bool tabChanged = false)
	    {
            // Null clears the grid and resets the search box colour. A tab the model does not
            // contain reloads nothing and only refreshes the balance.
            if (tab == null)
            {
                gridViewBlank.BeginUpdate();
                gridBlank.BeginUpdate();
                try
                {
                    records.Clear();
                    gridBlank.DataSource = records;
                    gridBlank.RefreshDataSource();
                }
                finally
                {
                    gridBlank.EndUpdate();
                    gridViewBlank.EndUpdate();
                }
                if (textSearch != null) textSearch.BackColor = Color.White;
            }
            else if (model.Tabs.Contains(tab))
            {
                gridViewBlank.BeginUpdate();
                gridBlank.BeginUpdate();
                try
                {
                    // The grid is refilled from the model inside a begin/end update, and the
                    // finally blocks ensure each EndUpdate runs.
                    records.Set(model.TabItems(tab));
                    gridBlank.DataSource = records;
                    gridBlank.RefreshDataSource();
                }
                finally
                {
                    gridBlank.EndUpdate();
                    gridViewBlank.EndUpdate();
                }
                
                if( textSearch != null && textSearch.Text.Length > 0)
                {
                    textSearch.BackColor = Color.White;

                    // Searches from the start with the box's text. The search can switch to
                    // another tab, and the box turns to the error colour when nothing matches.
                    if (!SelectNextRecord(true, textSearch.Text.ToLower()))
                    {
                        textSearch.BackColor = ColorHelper.ErrorBackColor;
                    }
                }
                else
                {
                    // Without search text, the first row is focused and the grid takes focus.
                    SetCurrentSearchRowHandle(gridViewBlank.GetRowHandle(0));
                    gridViewBlank.Focus();
                }
            }

            // An explicit selection refetches from the server. A user tab switch reuses the cached
            // balance.
            RefreshBalance(!tabChanged);
	    }

        public void RefreshBalance(bool refreshFromServer)
        {
            // Nothing happens without blank parameters, without the store remains column visible,
            // or without a customer party store.
            if (OnGetBlankParams == null)
            {
                return;
            }

            if (columnStoreRemains.Visible && OnGetBlankParams != null)
            {
                var blankParams = OnGetBlankParams();
                if (blankParams.CustomerParty == null || blankParams.CustomerParty.Store == null)
                {
                    return;
                }

                // The fetch runs on a thread pool thread so the server call does not block the UI.
                ThreadPool.QueueUserWorkItem(_ => RefreshBalanceInternal(blankParams, refreshFromServer));
            }
        }

        private void RefreshBalanceInternal(BlankParams blankParams, bool refreshFromServer)
        {
            // Runs on a thread pool thread.
            if (blankParams.CustomerParty == null)
            {
                throw new ArgumentNullException("CustomerParty");
            }

            try
            {
                // Without a window handle the results could not be marshalled back, so the work is
                // skipped.
                if (!IsHandleCreated)
                {
                    return;
                }

                // The model is read from this worker thread. The product list may contain the same
                // product several times.
                if (refreshFromServer || balance == null)
                {
                    var allItems = model.AllTabsItems
                        .Where(i => i.Product != null)
                        .Select(i => i.Product)
                        .ToList();

                    // CallSync blocks this worker thread until the store service answers. The
                    // result replaces the cache whatever store it belongs to.
                    balance = ServiceClientFactory.StoreService.GetStoreProductsBalance(blankParams.Date, blankParams.CustomerParty.Store,
                        allItems).CallSync();
                }

                if (balance != null)
                {
                    // Row updates and any error form are marshalled to the UI thread.
                    this.InvokeIfNeeded(() =>
                    {
                        SetStoreRemains(blankParams.CustomerParty == null ? null : blankParams.CustomerParty.Store);
                    });
                }
            }
            catch (Exception ex)
            {
                this.InvokeIfNeeded(() => GuiExceptionHandler.ShowExceptionForm(ex, this));
            }
        }

        private void SetStoreRemains(Store store)
        {
            // Only the current tab's rows are set. Each row with a product is zeroed first, then
            // given the balance amount when the balance is for this store and lists the product.
            // With a balance for store X holding P at 12.5, a row for P shows 12.5; with customer
            // store Y it shows 0.
            foreach (var item in records)
            {
                if (item.Product != null)
                {
                    item.StoreRemains = decimal.Zero;

                    if (balance.Store.Equals(store) && balance.Amounts.ContainsKey(item.Product))
                    {
                        item.StoreRemains = balance.Amounts[item.Product];
                    }
                }
            }

            gridViewBlank.RefreshData();
        }

        private void gridViewBlank_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (!(sender is GridView))
            {
                return;
            }

			// Product cells holding a plain string show that string as is.
			if (e.Column.Name == columnProduct.Name)
			{
				if (e.Value is string)
				{
					e.DisplayText = (string)e.Value;
				}
			}
        }

        private void gridViewBlank_CustomDrawCell( object sender, RowCellCustomDrawEventArgs e )
        {
	        var view = sender as GridView;
	        if (view == null)
	        {
		        return;
	        }

            var checkColumn = false;
            // Total ordered and production plan cells turn bold when their value is above zero.
            if (e.Column.FieldName == "TotalOrderedAmount" || e.Column.FieldName == "ProductionPlan")
            {
                var cellValue = e.CellValue as decimal?;
                e.Appearance.Font = new Font(e.Appearance.Font,
                    e.Appearance.Font.Style | ( (cellValue != null && cellValue > 0) ? FontStyle.Bold : 0));
            }
            else if (e.Column.FieldName == "CountPacking")
            {
                checkColumn = true;
            }
            else if (e.Column.UnboundType == UnboundColumnType.Decimal)
            {
                checkColumn = true;
                var storeIn = e.Column.Tag as Production.ProductionOrderParty;
                var record = GetItemByHandle<ConsolidatedRecord>(e.Column.View, e.RowHandle);
                if (storeIn != null && record != null)
                {
                    var amount = record.GetAmountPair(storeIn);
                    e.Appearance.BackColor = (amount.Key == amount.Value ? Color.White : Color.Yellow);
                }
            }

            // Пишем "-" если выведенное значение равно 0
            if (checkColumn && e.CellValue is decimal && ((decimal)e.CellValue) == 0)
                e.DisplayText = "-";

            var blankItem = view.GetRow<BlankItem>(e.RowHandle);
            if (blankItem != null)
            {
                // Strikes the row through when NeedStrikeOut reports so for its product, or for
                // its container in the packing column.
                e.StrikeOutIf(e.NeedStrikeOut(blankItem.Product) || e.NeedStrikeOut(blankItem.Container, columnPacking));
            }
        }

        private void gridViewBlank_Click( object sender, EventArgs e )
        {
            // Only mouse clicks are handled.
            var args = e as MouseEventArgs;
	        if (args == null)
	        {
		        return;
	        }

            var hitInfo = gridViewBlank.CalcHitInfo(args.X, args.Y);
            // Clicks on the check column header or its cells are forwarded to CheckClicked.
            if( hitInfo.Column != null && IsColumnChecked( hitInfo.Column ))
            {
                CheckClicked(hitInfo);
            }
        }

        private void repositoryItemCheckEdit1_Click( object sender, EventArgs e )
        {
            // The first selected row handle is used directly as an index into `records`.
            if( gridViewBlank.SelectedRowsCount > 0 && gridViewBlank.IsDataRow( gridViewBlank.GetSelectedRows()[0] ))
                CheckClicked(records[gridViewBlank.GetSelectedRows()[0]]);
        }

        private void gridBlank_OnGoToNextCell(object sender, GoToNextCellArgs arg)
        {
            // The cell navigation override applies only in EditAmount mode.
            if (showType != ShowType.EditAmount)
            {
                return;
            }

            var handle = FindNextProductHandle(gridViewBlank.FocusedRowHandle);
            // Only a result above zero replaces the default move, so both handle 0 and the
            // not-found value -1 leave it unchanged.
            if (handle > 0)
            {
                arg.Stop = false;
                arg.RowHandle = handle;
            }
        }

        private int FindNextProductHandle(int startIndex)
        {
            // Scans visible rows from the given handle, inclusive. It maps each handle to a
            // `records` index and returns the first row that has a product.
            for (var i = startIndex; i < gridViewBlank.RowCount; i++)
            {
                var index = gridViewBlank.GetDataSourceRowIndex(i);
                if (index >= 0 && index < records.Count && records[index].Product != null)
                {
                    return i;
                }
            }

            return -1;
        }

        private void CheckClicked(GridHitInfo hitInfo)
        {
            // A click on the column header toggles every row, and a click in a cell toggles that
            // row.
            if (hitInfo.InColumn)
            {
                CheckAll();
            }
            else
            {
                CheckClicked( gridViewBlank.GetRow<BlankItem>(hitInfo.RowHandle) );
            }
        }

        public void SetItemsByStore(Store store)
        {
            storeFilter = store;
            // Null binds the check column to the items' Selected property. A store turns it into
            // an unbound Boolean column whose value CustomUnboundColumnData fills from the
            // exclusion flag for that store.
            if (store == null)
            {
                columnChecked.FieldName = "Selected";
                columnChecked.UnboundType = UnboundColumnType.Bound;
            }
            else
            {
                columnChecked.FieldName = CheckedFieldName;
                columnChecked.UnboundType = UnboundColumnType.Boolean;
                BrarovoGrid.RefreshDataSource();
            }
        }

        private void CheckClicked(BlankItem blank)
        {
            if (blank == null)
            {
                return;
            }

            var row = records.IndexOf(blank);
            // In per-store mode the item's exclusion for storeFilter is flipped. In Selected mode
            // the Selected flag is flipped. Any other field name changes nothing.
            if( columnChecked.FieldName == CheckedFieldName )
            {
                blank.SetIsStoreExcluded(storeFilter, !blank.GetIsStoreExclueded(storeFilter));
                gridViewBlank.RefreshRowCell(gridViewBlank.GetRowHandle(row), columnChecked);
            }
            else
            {
                if (columnChecked.FieldName == "Selected")
                {
                    var check = !blank.Selected;
                    blank.Selected = check;
                    gridViewBlank.RefreshRowCell(gridViewBlank.GetRowHandle(row), columnChecked);
                }
            }
        }

        private void CheckAll()
        {
            // `check` is true when every row with a product is currently checked, and rows without
            // a product are ignored.
            bool check;
            switch (columnChecked.FieldName)
            {
                case CheckedFieldName:
                    check = records.All(record => record.Product == null || !record.GetIsStoreExclueded(storeFilter));
                    break;
                case "Selected":
                    check = records.All(record => record.Product == null || record.Selected);
                    break;
                default:
                    check = true;
                    break;
            }

            // All rows, including those without a product, are then set to the opposite of
            // `check`. In per-store mode, all checked means all become excluded (unchecked);
            // otherwise all become included. In Selected mode the flag is set to the negation of
            // `check`. With any other field name the rows only repaint.
            foreach (var record in records)
            {
                switch (columnChecked.FieldName)
                {
                    case CheckedFieldName:
                        record.SetIsStoreExcluded(storeFilter, check);
                        break;
                    case "Selected":
                        record.Selected = !check;
                        break;
                }
                gridViewBlank.RefreshRowCell(gridViewBlank.GetRowHandle(records.IndexOf(record)), columnChecked);
            }
        }

        public bool IsColumnChecked(GridColumn column)
        {
            return column == columnChecked;
        }

        private void gridViewBlank_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (!(sender is GridView))
            {
                return;
            }

            var item = e.Row as BlankItem;
	        if (item == null)
	        {
		        return;
	        }

	        // The product id column receives the Product object itself, which the product format
	        // provider renders.
	        if (e.Column.FieldName == columnProductId.FieldName)
            {
                e.Value = item.Product;
            }
            else if (e.Column.FieldName == CheckedFieldName)
            {
                // Checked means not excluded for the current storeFilter.
                e.Value = !item.GetIsStoreExclueded(storeFilter);
            }
        }

		private void gridViewBlank_InitNewRow(object sender, InitNewRowEventArgs e)
		{
			var item = gridViewBlank.GetRow<BlankItem>( e.RowHandle );
			if (item != null)
			{
				// The new row's number is taken from the current record count.
				item.Number = records.Count;
			}
	    }

		private void gridViewBlank_FocusedDataRecordChanged(object sender, FocusedDataRecordChangedEventArgs e)
		{
			// When no BlankItem is focused, as on an empty new item row, only the product and
			// product id columns can be edited, so a product must be picked first.
			if (gridViewBlank.GetFocusedRow<BlankItem>() == null )
			{
                gridViewBlank.Columns.ForEach( column => column.OptionsColumn.AllowEdit = false );
                columnProductId.OptionsColumn.AllowEdit = columnProduct.OptionsColumn.AllowEdit = true;
			}
			else
			{
				// AllowEdit is set on every column here. Columns marked ReadOnly through
				// OptionsColumn still cannot be changed, because that flag is separate.
				gridViewBlank.Columns.ForEach( column => column.OptionsColumn.AllowEdit = true ); 
			}
		}

        private void gridViewBlank_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            var row = gridViewBlank.GetRow<BlankItem>(e.RowHandle);
            if (row == null) return;

            if (e.Column == columnProduct || e.Column == columnProductId)
            {
                // Changing the product picks a container with GetContainer.
                row.Container = GetContainer(row.Product);

                // On the new item row the model is updated. Once a product is set, packing becomes
                // editable and the row is committed. On an existing row the editor value is posted
                // instead.
                if (gridViewBlank.IsNewItemRow(e.RowHandle))
                {
                    ApplyChangesToModel();
                    if (row.Product != null)
                    {
                        columnPacking.OptionsColumn.AllowEdit = true;
                        gridViewBlank.UpdateCurrentRow();
                    }
                }
                else
                {
                    gridViewBlank.PostEditor();
                }
            }
        }

        private void gridViewBlank_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            var item = gridViewBlank.GetFocusedRow<BlankItem>();
            if (item == null)
            {
                return;
            }

            // A new row without a product fails validation.
            if (gridViewBlank.IsNewItemRow(gridViewBlank.FocusedRowHandle) && item.Product == null)
            {
                e.Valid = false;
            }
        }

        private void gridViewBlank_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            // Validation failures on the new item row use ExceptionMode.Ignore instead of the
            // grid's default error handling.
            if( gridViewBlank.IsNewItemRow( e.RowHandle ) )
                e.ExceptionMode = ExceptionMode.Ignore;
        }

        public Store Store
        {
            get
            {
                // Null when no handler is attached or no customer party is set.
                if (OnGetBlankParams == null)
                {
                    return null;
                }

                var blankParams = OnGetBlankParams();
                return blankParams.CustomerParty == null ? null : blankParams.CustomerParty.Store;
            }
        }

        public User Supplier
        {
            get { return null; }
        }

        public void SetReplenishmentData(DocumentReplenishmentDto replenishment, string documentNumber)
        {
            // Works on items from all tabs.
            var baklankItems = model.AllTabsItems.ToArray();
            foreach (var itemReplenishment in replenishment.Items)
            {
                var replenishmentItem = itemReplenishment;
                var blankItesmWithSameProduct = baklankItems.Where(item => Equals(item.Product, replenishmentItem.Product)).ToArray();
                // For each replenishment entry, every item of that product first gets pack count
                // 0. Then the first item whose product and container key matches receives the
                // entry's container and package amount. With items P/A at 5 and P/B at 3 and an
                // entry P/B of 4, the result is A at 0 and B at 4.
                foreach (var blankItem in blankItesmWithSameProduct)
                {
                    blankItem.CountPacking = 0m;
                }

                var replenishmentKey = new BlankControlProductContainerKey(itemReplenishment.Product, itemReplenishment.Container);
                var blankito = blankItesmWithSameProduct.FirstOrDefault(item => Equals(item.ProductContainerKey, replenishmentKey));
                if (blankito != null)
                {
                    blankito.Container = itemReplenishment.Container;
                    blankito.CountPacking = itemReplenishment.ContainerAmount;
                }
            }

            gridBlank.RefreshDataSource();
        }

        private System.ComponentModel.IContainer components = null;
        private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGrid gridBlank;
        private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridView gridViewBlank;
        private DevExpress.XtraGrid.Columns.GridColumn columnNumber;
        public DevExpress.XtraGrid.Columns.GridColumn columnChecked;
        private DevExpress.XtraGrid.Columns.GridColumn columnProductId;
        private DevExpress.XtraGrid.Columns.GridColumn columnProduct;
        private DevExpress.XtraGrid.Columns.GridColumn columnPacking;
        private DevExpress.XtraGrid.Columns.GridColumn columnCount;
        private DevExpress.XtraGrid.Columns.GridColumn columnUnit;
        private DevExpress.XtraGrid.Columns.GridColumn columnComment;
        private DevExpress.XtraGrid.Columns.GridColumn columnCountPacking;
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private Brarovo.Framework.UI.Common.RepositoryItemBrarovoTextEdit repositoryItemAmount;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryItemMemoExEditComment;
        private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn columnStoreRemains;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Removes the application-wide message filter added in the constructor.
            if (disposing && keysFilter != null)
            {
                Application.RemoveMessageFilter(keysFilter);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the grid, its view, columns and editors, and reads many appearance values from
        /// resources. Sorting, grouping, filtering menus and column moving are off. The auto filter
        /// row is on, and columns are not generated from data. Event handlers are wired here. The
        /// amount editor does not accept values below zero, comments are limited to 255 characters,
        /// and the check column starts bound to Selected.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(BlankControl));
            var defaultMenuItemsFactory1 = new Brarovo.UI.Common.Controls.BrarovoGrid.DefaultMenuItemsFactory();
            gridBlank = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGrid();
            gridViewBlank = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridView();
            columnNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            columnChecked = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            columnProductId = new DevExpress.XtraGrid.Columns.GridColumn();
            columnProduct = new DevExpress.XtraGrid.Columns.GridColumn();
            columnCountPacking = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemAmount = new Brarovo.Framework.UI.Common.RepositoryItemBrarovoTextEdit();
            columnPacking = new DevExpress.XtraGrid.Columns.GridColumn();
            columnCount = new DevExpress.XtraGrid.Columns.GridColumn();
            columnUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            columnComment = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemMemoExEditComment = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            columnStoreRemains = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
            tabControl = new DevExpress.XtraTab.XtraTabControl();
            ((System.ComponentModel.ISupportInitialize)(gridBlank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridViewBlank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemMemoExEditComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tabControl)).BeginInit();
            SuspendLayout();
            // 
            // gridBlank
            // 
            gridBlank.AllowDrop = true;
            gridBlank.ColumnsRemovingAvailable = true;
            resources.ApplyResources(gridBlank, "gridBlank");
            gridBlank.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridBlank.EmbeddedNavigator.Anchor")));
            gridBlank.MainView = gridViewBlank;
            gridBlank.MenuItemsFactory = defaultMenuItemsFactory1;
            gridBlank.Name = "gridBlank";
            gridBlank.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                repositoryItemCheckEdit1,
                repositoryItemAmount,
                repositoryItemMemoExEditComment});
            gridBlank.RestoreLayout = true;
            gridBlank.SaveLayout = false;
            gridBlank.ShowAddMenuItem = false;
            gridBlank.ShowClipboardMenu = false;
            gridBlank.ShowContextMenu = false;
            gridBlank.ShowDeleteMenuItem = false;
            gridBlank.ShowEditMenuItem = false;
            gridBlank.UseMultyColumnSortHelper = false;
            gridBlank.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                gridViewBlank});
            gridBlank.OnGoToNextCell += new Brarovo.UI.Common.Controls.BrarovoGrid.GoToNextCell(gridBlank_OnGoToNextCell);
            // 
            // gridViewBlank
            // 
            gridViewBlank.ActiveFilterEnabled = false;
            gridViewBlank.AllowCopy = true;
            gridViewBlank.AllowCut = true;
            gridViewBlank.AllowPaste = true;
            gridViewBlank.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewBlank.Appearance.FocusedCell.BackColor")));
            gridViewBlank.Appearance.FocusedCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewBlank.Appearance.FocusedCell.ForeColor")));
            gridViewBlank.Appearance.FocusedCell.Options.UseBackColor = true;
            gridViewBlank.Appearance.FocusedCell.Options.UseForeColor = true;
            gridViewBlank.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewBlank.Appearance.FocusedRow.BackColor")));
            gridViewBlank.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewBlank.Appearance.FocusedRow.ForeColor")));
            gridViewBlank.Appearance.FocusedRow.Options.UseBackColor = true;
            gridViewBlank.Appearance.FocusedRow.Options.UseForeColor = true;
            gridViewBlank.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewBlank.Appearance.HideSelectionRow.BackColor")));
            gridViewBlank.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewBlank.Appearance.HideSelectionRow.ForeColor")));
            gridViewBlank.Appearance.HideSelectionRow.Options.UseBackColor = true;
            gridViewBlank.Appearance.HideSelectionRow.Options.UseForeColor = true;
            gridViewBlank.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewBlank.Appearance.HorzLine.BackColor")));
            gridViewBlank.Appearance.HorzLine.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewBlank.Appearance.HorzLine.ForeColor")));
            gridViewBlank.Appearance.HorzLine.Options.UseBackColor = true;
            gridViewBlank.Appearance.HorzLine.Options.UseForeColor = true;
            gridViewBlank.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewBlank.Appearance.OddRow.BackColor")));
            gridViewBlank.Appearance.OddRow.Options.UseBackColor = true;
            gridViewBlank.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewBlank.Appearance.SelectedRow.BackColor")));
            gridViewBlank.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewBlank.Appearance.SelectedRow.ForeColor")));
            gridViewBlank.Appearance.SelectedRow.Options.UseBackColor = true;
            gridViewBlank.Appearance.SelectedRow.Options.UseForeColor = true;
            gridViewBlank.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                columnNumber,
                columnChecked,
                columnProductId,
                columnProduct,
                columnCountPacking,
                columnPacking,
                columnCount,
                columnUnit,
                columnComment,
                columnStoreRemains});
            gridViewBlank.FixedLineWidth = 1;
            gridViewBlank.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            gridViewBlank.GridControl = gridBlank;
            resources.ApplyResources(gridViewBlank, "gridViewBlank");
            gridViewBlank.Name = "gridViewBlank";
            gridViewBlank.OptionsBehavior.AutoExpandAllGroups = true;
            gridViewBlank.OptionsBehavior.AutoPopulateColumns = false;
            gridViewBlank.OptionsBehavior.AutoUpdateTotalSummary = false;
            gridViewBlank.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
            gridViewBlank.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
            gridViewBlank.OptionsBehavior.ImmediateUpdateRowPosition = false;
            gridViewBlank.OptionsCustomization.AllowColumnMoving = false;
            gridViewBlank.OptionsCustomization.AllowFilter = false;
            gridViewBlank.OptionsCustomization.AllowGroup = false;
            gridViewBlank.OptionsCustomization.AllowSort = false;
            gridViewBlank.OptionsMenu.EnableColumnMenu = false;
            gridViewBlank.OptionsMenu.EnableFooterMenu = false;
            gridViewBlank.OptionsMenu.EnableGroupPanelMenu = false;
            gridViewBlank.OptionsNavigation.AutoMoveRowFocus = false;
            gridViewBlank.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridViewBlank.OptionsSelection.EnableAppearanceHideSelection = false;
            gridViewBlank.OptionsView.EnableAppearanceOddRow = true;
            gridViewBlank.OptionsView.ShowAutoFilterRow = true;
            gridViewBlank.OptionsView.ShowDetailButtons = false;
            gridViewBlank.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            gridViewBlank.OptionsView.ShowGroupPanel = false;
            gridViewBlank.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            gridViewBlank.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.False;
            gridViewBlank.FocusedDataRecordChanged += new System.EventHandler<Brarovo.UI.Common.Controls.BrarovoGrid.FocusedDataRecordChangedEventArgs>(gridViewBlank_FocusedDataRecordChanged);
            gridViewBlank.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(gridViewBlank_CustomDrawCell);
            gridViewBlank.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(gridViewBlank_InitNewRow);
            gridViewBlank.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridViewBlank_CellValueChanged);
            gridViewBlank.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(gridViewBlank_InvalidRowException);
            gridViewBlank.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(gridViewBlank_ValidateRow);
            gridViewBlank.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(gridViewBlank_CustomUnboundColumnData);
            gridViewBlank.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(gridViewBlank_CustomColumnDisplayText);
            gridViewBlank.Click += new System.EventHandler(gridViewBlank_Click);
            // 
            // columnNumber
            // 
            columnNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            columnNumber.AppearanceHeader.Options.UseTextOptions = true;
            columnNumber.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(columnNumber, "columnNumber");
            columnNumber.FieldName = "Number";
            columnNumber.Name = "columnNumber";
            columnNumber.OptionsColumn.AllowEdit = false;
            columnNumber.OptionsColumn.AllowFocus = false;
            columnNumber.OptionsColumn.AllowMove = false;
            columnNumber.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            columnNumber.OptionsColumn.ReadOnly = true;
            columnNumber.OptionsFilter.AllowFilter = false;
            // 
            // columnChecked
            // 
            columnChecked.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            columnChecked.AppearanceHeader.Options.UseTextOptions = true;
            columnChecked.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(columnChecked, "columnChecked");
            columnChecked.ColumnEdit = repositoryItemCheckEdit1;
            columnChecked.FieldName = "Selected";
            columnChecked.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.Value;
            columnChecked.Name = "columnChecked";
            columnChecked.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            repositoryItemCheckEdit1.Click += new System.EventHandler(repositoryItemCheckEdit1_Click);
            // 
            // columnProductId
            // 
            columnProductId.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            columnProductId.AppearanceHeader.Options.UseTextOptions = true;
            columnProductId.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(columnProductId, "columnProductId");
            columnProductId.DisplayFormat.FormatString = "A";
            columnProductId.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            columnProductId.FieldName = "ProductArticle";
            columnProductId.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            columnProductId.Name = "columnProductId";
            columnProductId.OptionsColumn.AllowEdit = false;
            columnProductId.OptionsColumn.AllowFocus = false;
            columnProductId.OptionsColumn.AllowMove = false;
            columnProductId.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            columnProductId.OptionsColumn.ReadOnly = true;
            columnProductId.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            columnProductId.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            // 
            // columnProduct
            // 
            columnProduct.AppearanceCell.Font = ((System.Drawing.Font)(resources.GetObject("columnProduct.AppearanceCell.Font")));
            columnProduct.AppearanceCell.Options.UseFont = true;
            columnProduct.AppearanceHeader.Options.UseTextOptions = true;
            columnProduct.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(columnProduct, "columnProduct");
            columnProduct.FieldName = "Product";
            columnProduct.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            columnProduct.Name = "columnProduct";
            columnProduct.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            columnProduct.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowOnlyInEditor;
            // 
            // columnCountPacking
            // 
            columnCountPacking.AppearanceCell.Font = ((System.Drawing.Font)(resources.GetObject("columnCountPacking.AppearanceCell.Font")));
            columnCountPacking.AppearanceCell.Options.UseFont = true;
            columnCountPacking.AppearanceCell.Options.UseTextOptions = true;
            columnCountPacking.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            columnCountPacking.AppearanceHeader.Options.UseTextOptions = true;
            columnCountPacking.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(columnCountPacking, "columnCountPacking");
            columnCountPacking.ColumnEdit = repositoryItemAmount;
            columnCountPacking.FieldName = "CountPacking";
            columnCountPacking.Name = "columnCountPacking";
            columnCountPacking.OptionsColumn.AllowMove = false;
            columnCountPacking.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // repositoryItemAmount
            // 
            repositoryItemAmount.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(repositoryItemAmount, "repositoryItemAmount");
            repositoryItemAmount.DataType = DataType.Decimal;
            repositoryItemAmount.DisplayFormat.FormatString = "n3";
            repositoryItemAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemAmount.EditFormat.FormatString = "n3";
            repositoryItemAmount.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemAmount.Mask.EditMask = resources.GetString("repositoryItemAmount.Mask.EditMask");
            repositoryItemAmount.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemAmount.Mask.MaskType")));
            repositoryItemAmount.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemAmount.Mask.UseMaskAsDisplayFormat")));
            repositoryItemAmount.MinDecimalValue = new decimal(new int[] { 0, 0, 0, 0 });
            repositoryItemAmount.Name = "repositoryItemAmount";
            // 
            // columnPacking
            // 
            columnPacking.AppearanceHeader.Options.UseTextOptions = true;
            columnPacking.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(columnPacking, "columnPacking");
            columnPacking.FieldName = "Container";
            columnPacking.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            columnPacking.Name = "columnPacking";
            columnPacking.OptionsColumn.AllowMove = false;
            columnPacking.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // columnCount
            // 
            columnCount.AppearanceCell.BackColor2 = ((System.Drawing.Color)(resources.GetObject("columnCount.AppearanceCell.BackColor2")));
            columnCount.AppearanceCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("columnCount.AppearanceCell.ForeColor")));
            columnCount.AppearanceCell.Options.UseFont = true;
            columnCount.AppearanceCell.Options.UseForeColor = true;
            columnCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            columnCount.AppearanceHeader.Options.UseTextOptions = true;
            columnCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(columnCount, "columnCount");
            columnCount.FieldName = "CountInPacking";
            columnCount.Name = "columnCount";
            columnCount.OptionsColumn.AllowEdit = false;
            columnCount.OptionsColumn.AllowFocus = false;
            columnCount.OptionsColumn.AllowMove = false;
            columnCount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            columnCount.OptionsColumn.ReadOnly = true;
            // 
            // columnUnit
            // 
            columnUnit.AppearanceCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("columnUnit.AppearanceCell.ForeColor")));
            columnUnit.AppearanceCell.Options.UseFont = true;
            columnUnit.AppearanceCell.Options.UseForeColor = true;
            columnUnit.AppearanceHeader.Options.UseTextOptions = true;
            columnUnit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(columnUnit, "columnUnit");
            columnUnit.FieldName = "Unit";
            columnUnit.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            columnUnit.Name = "columnUnit";
            columnUnit.OptionsColumn.AllowEdit = false;
            columnUnit.OptionsColumn.AllowFocus = false;
            columnUnit.OptionsColumn.AllowMove = false;
            columnUnit.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            columnUnit.OptionsColumn.ReadOnly = true;
            // 
            // columnComment
            // 
            columnComment.AppearanceHeader.Options.UseTextOptions = true;
            columnComment.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(columnComment, "columnComment");
            columnComment.ColumnEdit = repositoryItemMemoExEditComment;
            columnComment.FieldName = "Comment";
            columnComment.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            columnComment.Name = "columnComment";
            columnComment.OptionsColumn.AllowMove = false;
            columnComment.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // repositoryItemMemoExEditComment
            // 
            resources.ApplyResources(repositoryItemMemoExEditComment, "repositoryItemMemoExEditComment");
            repositoryItemMemoExEditComment.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemMemoExEditComment.Buttons"))))});
            repositoryItemMemoExEditComment.MaxLength = 255;
            repositoryItemMemoExEditComment.Name = "repositoryItemMemoExEditComment";
            repositoryItemMemoExEditComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            repositoryItemMemoExEditComment.ShowIcon = false;
            repositoryItemMemoExEditComment.ShowPopupShadow = false;
            // 
            // columnStoreRemains
            // 
            columnStoreRemains.AppearanceHeader.Options.UseTextOptions = true;
            columnStoreRemains.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            columnStoreRemains.BoundedDataId = null;
            resources.ApplyResources(columnStoreRemains, "columnStoreRemains");
            columnStoreRemains.FieldName = "StoreRemains";
            columnStoreRemains.Name = "columnStoreRemains";
            columnStoreRemains.OptionsColumn.AllowMove = false;
            columnStoreRemains.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            columnStoreRemains.OptionsColumn.ReadOnly = true;
            // 
            // tabControl
            // 
            tabControl.AllowDrop = true;
            tabControl.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(tabControl, "tabControl");
            tabControl.Name = "tabControl";
            tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(tabControl_SelectedPageChanged);
            // 
            // BlankControl
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(gridBlank);
            Controls.Add(tabControl);
            Name = "BlankControl";
            ((System.ComponentModel.ISupportInitialize)(gridBlank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridViewBlank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemMemoExEditComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tabControl)).EndInit();
            ResumeLayout(false);
        }

        public void MakeExcel()
        {
            // Export needs at least one tab.
            if (model.Tabs.IsEmpty())
            {
                GuiUtil.ShowErrorMessage(this, Brarovo.Framework.Properties.Resources.ExcelExportControlNoDataForExport);
                return;
            }

            var tabId = TabManager.INSTANCE.GetCurrentTabId();
            var menuTitle = TabManager.INSTANCE.GetTabCaption(tabId);

            gridBlank.BeginUpdate();
            // The check column gets its export caption only for the duration of the export. The
            // finally block resets it to an empty string.
            columnChecked.Caption = Resources.BlankControlColumnCheckedExportedCaption;

            try
            {
                // The file goes to the temp folder, or C:\ when no temp path is returned. It is
                // named after the application tab caption, with invalid characters replaced by
                // spaces.
                var exportFileName = Path.GetTempPath();
                exportFileName = Path.Combine(string.IsNullOrEmpty(exportFileName) ? "C:\\" : exportFileName, FileHelper.NormalizeFileName(menuTitle, ' '));

                ExcelExport.Export(new ExcelExportParams
                {
                    FileName = exportFileName,
                    AddDateTimeToFileName = true,
                    DataSource = gridBlank,
                    Sheets = model.GetExcelSheets(),
                    Owner = this,
                });
            }
            finally
            {
                columnChecked.Caption = string.Empty;
                gridBlank.EndUpdate();
            }
        }

        internal sealed class MainHeaderLink : Link
        {
            private readonly string header;

            internal MainHeaderLink(PrintingSystem ps, string header)
                : base(ps)
            {
                // The header is upper-cased and drawn right-aligned in bold 8pt Arial across the
                // printable page width.
                this.header = header.ToUpper();
            }

            protected override void CreateDetail(BrickGraphics graph)
            {
                graph.BackColor = Color.White;
                graph.StringFormat = new BrickStringFormat(StringAlignment.Far);
                graph.Font = new Font("Arial", 8f, FontStyle.Bold);
                var size = graph.MeasureString(header);
                var rectangle = new RectangleF(0, 0, graph.ClientPageSize.Width, size.Height);
                graph.DrawString(header, Color.Black, rectangle, BorderSide.None);
            }
        }
        internal sealed class BlankControlTabHeaderLink : Link
        {
            private readonly string header;

            internal BlankControlTabHeaderLink(PrintingSystem ps, string header)
                : base(ps)
            {
                this.header = header;
            }

            /// <summary>
            /// Draws an empty brick one text line high and then the caption below it, so each tab
            /// caption is preceded by a blank line. The union calls group the two bricks.
            /// </summary>
            protected override void CreateDetail(BrickGraphics graph)
            {
                graph.BackColor = Color.White;
                graph.StringFormat = new BrickStringFormat(StringAlignment.Near, StringAlignment.Near);
                graph.Font = new Font("Arial", 12f, FontStyle.Bold);
                var size = graph.MeasureString(header);
                var rectangle = new RectangleF(0, 0, graph.ClientPageSize.Width, size.Height);
                graph.BeginCalculateRectangle();
                graph.BeginUnionRect();
                graph.DrawEmptyBrick(rectangle);
                rectangle.Offset(0, rectangle.Height);
                graph.DrawString(header, Color.Black, rectangle, BorderSide.None);
                graph.EndUnionRect();
                graph.EndCalculateRectangle();
            }
        }
        internal sealed class BlankControlTabPrintableLink : PrintableComponentLink
        {
            private readonly GridControl grid;
            private readonly List<BlankItem> viewData;

            internal BlankControlTabPrintableLink(PrintingSystem ps, GridControl grid, IList<BlankItem> viewData)
                : base(ps)
            {
                this.grid = grid;
                // The items are copied when the link is created. BeforeCreate then points the
                // shared grid at that copy, so each link prints its own tab's rows.
                this.viewData = viewData.ToList();
                Component = grid;
            }

            protected override void BeforeCreate()
            {
                grid.DataSource = viewData;
                base.BeforeCreate();
            }
        }

        public void MakePrint(bool bFull)
        {
            var tabId = TabManager.INSTANCE.GetCurrentTabId();
            var menuTitle = TabManager.INSTANCE.GetTabCaption(tabId);

            // Each printable link replaces the grid's DataSource while the document is built. The
            // finally block restores the original source.
            var savedDataSource = gridBlank.DataSource;
            gridBlank.BeginUpdate();

            try
            {
                var printingSystem = new PrintingSystem();
                var compositeLink = new CompositeLink(printingSystem) { Landscape = false };
                compositeLink.Links.Add(new MainHeaderLink(printingSystem, menuTitle));
                // A full print adds a caption and rows for every tab from the model. Otherwise
                // only the selected page's caption and the grid's current rows are printed.
                if (bFull)
                {
                    foreach (var pTab in model.GetPrintData())
                    {
                        compositeLink.Links.Add(new BlankControlTabHeaderLink(printingSystem, pTab.Caption));
                        compositeLink.Links.Add(new BlankControlTabPrintableLink(printingSystem, gridBlank, pTab.Items));
                    }
                }
                else
                {
                    if (tabControl.SelectedTabPage != null)
                    {
                        compositeLink.Links.Add(new BlankControlTabHeaderLink(printingSystem, tabControl.SelectedTabPage.Text));
                    }

                    compositeLink.Links.Add(new BlankControlTabPrintableLink(printingSystem, gridBlank,
                        gridBlank.DataSource as IList<BlankItem>));
                }

                // Margins are in hundredths of an inch on A4, and the preview is shown once the
                // document is built.
                compositeLink.Margins = new Margins(10, 10, 10, 10);
                compositeLink.PaperKind = PaperKind.A4;
                compositeLink.CreateDocument();
                compositeLink.ShowPreview();
            }
            finally
            {
                gridBlank.DataSource = savedDataSource;
                gridBlank.EndUpdate();
            }
        }

        public void PrintConsolidatedOrder(DateTime date)
        {
            PrintTemplates.PrintTemplateProvider.Instance.ShowReports(GetConsolidatedOrderTemplateContainers(date), this);
        }

        private List<PrintTemplates.IPrintTemplateContainer> GetConsolidatedOrderTemplateContainers(DateTime date)
        {
            var consolidatedOrderTemplateContainers = new List<PrintTemplates.IPrintTemplateContainer>();
            // One report container per tab. Tabs for which GetConsolidatedOrderTemplateTab returns
            // null, because no store has a non-zero package amount, are skipped.
            foreach (var tabData in model.GetPrintData())
            {
                PrintTemplates.Documents.ConsolidatedOrder.StoreData[] notEmptyStores;
                var tabTemplate = GetConsolidatedOrderTemplateTab(tabData, out notEmptyStores);
                if (tabTemplate != null)
                {
                    consolidatedOrderTemplateContainers.Add(new PrintTemplates.Documents.ConsolidatedOrder.ConsolidatedOrderTemplateContainer(
                        new PrintTemplates.Documents.ConsolidatedOrder.ConsolidatedOrderTemplateProperties(notEmptyStores, date),
                        tabTemplate.AsSequence().ToList()));
                }
            }
            return consolidatedOrderTemplateContainers;
        }

        private PrintTemplates.Documents.ConsolidatedOrder.ConsolidatedOrderTemplateTab GetConsolidatedOrderTemplateTab(
           BlankControlTabPrintData tabData, out PrintTemplates.Documents.ConsolidatedOrder.StoreData[] notEmptyStores)
        {
            var tab = new PrintTemplates.Documents.ConsolidatedOrder.ConsolidatedOrderTemplateTab()
            {
                TabName = tabData.Caption,
            };

            // Sized for all items. Slots of items without a product stay null and are removed by
            // the filter further down.
            var templItems = new PrintTemplates.Documents.ConsolidatedOrder.ConsolidatedOrderTemplateItem[tabData.Items.Count];
            // Each party's tab total is created the first time an item adds to it.
            tab.StoreTotals = new PrintTemplates.Documents.ConsolidatedOrder.TabStoresTotals[customerParties.Count];
            for (var i = 0; i < tabData.Items.Count; i++)
            {
                var item = tabData.Items[i];
                if (item.Product != null)
                {
                    PrintTemplates.Documents.ConsolidatedOrder.ConsolidatedOrderTemplateItem templItem = new PrintTemplates.Documents.ConsolidatedOrder.ConsolidatedOrderTemplateItem
                    {
                        Number = item.Number,
                        ProductArticle = item.Product.Num,
                        ProductName = item.Product.NameLocal,
                        MeasureUnit = item.Unit.NameLocal,
                        ContainerName = item.Container.Name,
                        AmountPerPackage = item.Container.Count,
                        ReorderAmount = item.ReOrderAmount,
                        ReorderPackageAmount = item.ReOrderPackageAmount,
                        RemainderAmount = item.Remainder,
                        TotalOrderedAmount = item.TotalOrderedAmount ?? decimal.Zero,
                        TotalOrderedPackageAmount = item.TotalOrderedPackageAmount ?? decimal.Zero,
                        ProductionPlanAmount = item.ProductionPlan,
                        ProductionPlanPackageAmount = item.ProductionPlanInContainers,
                        StoreTotals = new PrintTemplates.Documents.ConsolidatedOrder.ItemStoreTotals[CustomerParties.Count]
                    };

                    // Per-party values exist only for consolidated records. They are stored at the
                    // party's index in CustomerParties.
                    var consItem = item as ConsolidatedRecord;
                    if (consItem != null)
                        for (var j = 0; j < CustomerParties.Count; j++)
                        {
                            var store = CustomerParties[j];
                            var amount = consItem.GetAmount(store);
                            var packageAmount = consItem.GetPackageAmount(store);

                            templItem.StoreTotals[j] = new PrintTemplates.Documents.ConsolidatedOrder.ItemStoreTotals()
                            {
                                Amount = amount,
                                PackageAmount = packageAmount
                            };
                            if (tab.StoreTotals[j] == null)
                                tab.StoreTotals[j] = new PrintTemplates.Documents.ConsolidatedOrder.TabStoresTotals();
                            tab.StoreTotals[j].StoreSum += amount;
                            tab.StoreTotals[j].StorePackageSum += packageAmount;
                        }

                    templItems[i] = templItem;
                }
            }

            // An item is kept only when at least one party has a non-zero package amount for it.
            // When no item is kept, the tab is dropped and notEmptyStores is null.
            tab.Items = templItems.Where(item => item != null && item.StoreTotals.Any(a => a.PackageAmount != decimal.Zero)).ToArray();

            if (tab.Items.IsEmpty())
            {
                notEmptyStores = null;
                return null;
            }

            tab.RemaindersSum = tab.Items.Sum(item => item.RemainderAmount ?? decimal.Zero);
            tab.ReorderAmountsSum = tab.Items.Sum(item => item.ReorderAmount ?? decimal.Zero);
            tab.ReorderPackageAmountsSum = tab.Items.Sum(item => item.ReorderPackageAmount ?? decimal.Zero);
            tab.TotalOrderedAmountsSum = tab.Items.Sum(item => item.TotalOrderedAmount);
            tab.TotalOrderedPackageAmountsSum = tab.Items.Sum(item => item.TotalOrderedPackageAmount);

            // A party without a store gets an empty code and an empty Guid.
            var stores = CustomerParties.Select(s =>
                new PrintTemplates.Documents.ConsolidatedOrder.StoreData(s.Store?.Code ?? string.Empty, s.ToString(), s.Store?.Id ?? Guid.Empty)).ToArray();

            // Parties whose package amount is zero on every kept item are removed from item
            // totals, tab totals and the store list at the same indexes. With three parties and
            // the second all zero, the arrays shrink to two, holding parties 0 and 2.
            var zeroStoreIndexes = new List<int>();
            for (var i = 0; i < stores.Length; i++)
            {
                if (tab.Items.All(item => item.StoreTotals[i].PackageAmount == decimal.Zero))
                {
                    zeroStoreIndexes.Add(i);
                }
            }
            foreach (var item in tab.Items)
            {
                item.StoreTotals = RemoveItemsFromArray(item.StoreTotals, zeroStoreIndexes);
            }
            tab.StoreTotals = RemoveItemsFromArray(tab.StoreTotals, zeroStoreIndexes);
            notEmptyStores = RemoveItemsFromArray(stores, zeroStoreIndexes);

            // An out parameter cannot be used inside a lambda, so a local copy is used to attach
            // each store to the totals at its index.
            var storesCopy = notEmptyStores;
            tab.StoreTotals.ForEach((totals, i) => totals.Store = storesCopy[i]);
            tab.Items.ForEach(item => item.StoreTotals.ForEach((totals, i) => totals.Store = storesCopy[i]));

            return tab;
        }

        private static T[] RemoveItemsFromArray<T>(IEnumerable<T> array, IReadOnlyCollection<int> storeIndexesToRemove)
        {
            // Returns a new array without the elements at the listed positions, keeping the order
            // of the rest.
            return array.Where((value, index) => !storeIndexesToRemove.Contains(index)).ToArray();
        }
    }
}
