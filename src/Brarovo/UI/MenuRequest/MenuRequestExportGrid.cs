/*
 * Builds a table with one row per ingredient and one column per dish for an expense document, then
 * exports it to Excel. ShowSettingDialog collects the settings. SetData then merges duplicate
 * dishes, adds one banded column per dish under its session band, and expands each dish's station
 * chart down to leaf ingredients. Three service rows (sequence numbers, portion counts, portion
 * weights) go on top before the export. Dish and total cells are not stored in row fields. The
 * CustomUnboundColumnData handler supplies them by reading each column's dish and session from
 * columnVerticalRecordMap and summing matching amounts in the row's per-session lists. The grid
 * must therefore be fully built before it is drawn or exported.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrintingLinks;
using Brarovo.Framework;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.Framework.UI.Common;
using Brarovo.Data;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.Production;

namespace Brarovo.UI.MenuRequest
{
	/// <summary>
	/// Контрол - расширение BrarovoGrid - выбор параметров и непосредственно отображения экспорта расходной накладной
	/// </summary>
	public class MenuRequestExportGrid : XtraUserControl
	{
		/// <summary>
		/// Set by SetData; its Date is sent with every station chart request in GetChart.
		/// </summary>
		private PreparedRegisterDocument document;

		/// <summary>
		/// Grid data source: one row per ingredient, with the three service rows at indexes 0–2
		/// once SetGridRecords finishes. The unbound-data handler compares rows against records[0]
		/// to recognise the number row.
		/// </summary>
		private List<MenuRequestExportGridHorizontalRecord> records = new List<MenuRequestExportGridHorizontalRecord>();
		/// <summary>
		/// Holds every column created for a dish; membership here is how the unbound-data handler
		/// tells dish columns from the fixed ones.
		/// </summary>
		private readonly List<BrarovoBandedGridColumn> dishColumns = new List<BrarovoBandedGridColumn>();
		/// <summary>
		/// For each dish column, the dish, its portion count and its session object. The handler
		/// reads the product and session from here, and the three Insert*Record methods iterate its
		/// values to fill the service rows.
		/// </summary>
		private readonly Dictionary<BrarovoBandedGridColumn, MenuRequestExportGridVerticalRecord> columnVerticalRecordMap = new Dictionary<BrarovoBandedGridColumn, MenuRequestExportGridVerticalRecord>();
		/// <summary>
		/// All sessions from the settings dialog, including those with PrintInGrid off; used to
		/// turn an item's session name into its session object.
		/// </summary>
		private List<MenuRequestSession> allSessions;
		/// <summary>
		/// Replaced by the dialog's model in ShowSettingDialog; supplies the printed sessions and
		/// the data for the export header.
		/// </summary>
		private MenuRequestDataModel dataModel = new MenuRequestDataModel();

		/// <summary>
		/// Библиотека DevExpress позволяет кастомизировать получение данных для колонки, кидая соответствующее событие.
		/// Из-за того что колонка содержит блюда и принадлежит диапазону, подсчитать транспонированные индексы для колонок по номеру записи не предоставляется возможным
		/// Такая кастомизация так же не работает и во время экспорта
		/// В связи с этим добавлен счетчика вывезенных данных
		/// </summary>
		private int columnIndexForPrint = 1;

		private IContainer components;
		private BrarovoGrid gridControl;
		private RepositoryItemBrarovoCompletion productCompletion;
		private RepositoryItemTextEdit repositoryItemTextEditNumber;
		private RepositoryItemComboBox repositoryItemComboBoxEditSession;
		private RepositoryItemBrarovoCompletion completionProductNum;
		private RepositoryItemComboBox repositoryItemComboBoxEditWorkshop;
		private RepositoryItemColorEdit repositoryItemColorEdit1;
		private BrarovoBandedGridView gridView;
		private BrarovoBandedGridColumn columnProduct;
		private BrarovoBandedGridColumn columnIngredientId;
		private BrarovoBandedGridColumn columnUnit;
		private BrarovoBandedGridColumn columnIngredientTotalGuests;
		private BrarovoBandedGridColumn columnIngredientTotalEmployees;
		private BrarovoBandedGridColumn columnAmount;
		private BrarovoBandedGridColumn columnCookingPlaceType;
		private BrarovoBandedGridColumn columnSession;
		private BrarovoBandedGridColumn columnProductId;
		private GridBand gridBandProducts;
		private GridBand gridBandIngredientName;
		private GridBand gridBandCode;
		private GridBand gridBandCodeEmptySpace;
		private GridBand gridBandUnit;
		private GridBand gridBandUnitEmptySpace;
		private GridBand gridBandSuperSession;
		private GridBand gridBandTotalSuper;
		private GridBand gridBandOperation;
		private GridBand gridBandTotalGuests;
		private GridBand gridBandTotalEmployees;

		public MenuRequestExportGrid()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The department check runs first, so the dialog never opens without a receiving
		/// department. Returns false on that error or if the dialog is not accepted. Otherwise it
		/// returns true after the build and export, even when grid setup reported an error.
		/// </summary>
		public bool ShowSettingDialog(PreparedRegisterDocument baseDocument)
		{
			if (baseDocument.DepartmentTo == null)
			{
				GuiUtil.ShowErrorMessage(MainFormInstance.MainForm, Resources.MenuRequestExportGridDepartmentNotSelectedErrorMessage);
				return false;
			}
			using (var menuRequestExportSettingsDialog = new MenuRequestSettingsDialog())
			{
				menuRequestExportSettingsDialog.SetData(baseDocument);
				if (menuRequestExportSettingsDialog.ShowDialog(MainFormInstance.MainForm) != DialogResult.OK)
				{
					return false;
				}

				dataModel = menuRequestExportSettingsDialog.DataModel;
				// Must be filled before SetData, because band creation and row building both
				// resolve session names through allSessions.
				allSessions = dataModel.Sessions.ToList();

				SetData(baseDocument);
				return true;
			}
		}

		private void SetData(PreparedRegisterDocument baseDocument)
		{
			document = baseDocument;

			// Items without a product are dropped, since both the column captions and the chart
			// requests read Product.
			var goodItems = baseDocument.Items.Where(item => item.Product != null).ToList();
			// объединим одинаковые позиции, чтобы потом не было проблем с заполнением словаря
			goodItems = MergeDuplicateDishes(goodItems);
			// Only sessions with PrintInGrid get a band. Dishes in other sessions still add
			// ingredient rows and count toward the totals column, but have no column of their own.
			var sessions = dataModel.Sessions.Where(session => session.PrintInGrid).Select(ses => ses.Name).ToList();
			// Stops without exporting if band creation threw; SetUpGrid has already shown the
			// message.
			if (!SetUpGrid(sessions, goodItems))
			{
				return;
			}

			if (!SetGridRecords(goodItems))
			{
				return;
			}

			ExportToExcel();
		}

		/// <summary>
		/// Merges by the pair (Product, Session) and keeps the order of first appearance. For
		/// example, the same dish twice in one session with Amount 2 and 3 becomes one item with 5,
		/// while the same dish in two sessions stays as two items. New items are built, so summing
		/// never changes the document's own items.
		/// </summary>
		private static List<PreparedRegisterItem> MergeDuplicateDishes(IEnumerable<PreparedRegisterItem> itemsToMerge)
		{
			var mergedItems = new List<PreparedRegisterItem>();
			foreach (var oldItem in itemsToMerge)
			{
				var existingItem = mergedItems.FirstOrDefault(item => Equals(item.Product, oldItem.Product) && item.Session == oldItem.Session);
				if (existingItem == null)
				{
					mergedItems.Add(new PreparedRegisterItem(oldItem.Id, oldItem.Document, oldItem.Product, oldItem.Amount, oldItem.Session, oldItem.AmountUnit));
					continue;
				}

				// Amount is nullable, so if either side is null the lifted addition gives null,
				// which later reads as 0 through GetValueOrDefault.
				existingItem.Amount = existingItem.Amount + oldItem.Amount;
			}
			return mergedItems;
		}

		/// <summary>
		/// Подготовка сетости для более удобного вывода данных в грид и экселе
		/// </summary>
		/// <param name="sessions">занятные блюдом сессии</param>
		/// <param name="goodItems">блюда</param>
		private bool SetUpGrid(IEnumerable<string> sessions, List<PreparedRegisterItem> goodItems)
		{
			// BeginUpdate and EndUpdate, the latter in finally, make the grid redraw once even if
			// band creation throws; the exception text is shown and false returned.
			gridControl.BeginUpdate();
			try
			{
				CreateBandsForSessions(sessions, goodItems);
				
				// Print fonts apply to the Excel export, which renders the grid through its print
				// appearance.
				gridView.AppearancePrint.BandPanel.Font = MenuRequestExcelExportHelper.MediumFont;
				gridView.AppearancePrint.Row.Font = MenuRequestExcelExportHelper.MediumFont;

				return true;
			}
			catch (Exception e)
			{
				GuiUtil.ShowErrorMessage(MainFormInstance.MainForm, e.Message);
				return false;
			}
			finally
			{
				gridControl.EndUpdate();
			}
		}

		/// <summary>
		/// For each printed session, adds a sub-band; inside it, each dish of that session gets its
		/// own band holding one unbound column. The FieldName joins session and dish names, e.g.
		/// session "Lunch" and dish "Soup" give "LunchSoup". RowCount 4 leaves header height for
		/// wrapped dish names.
		/// </summary>
		private void CreateBandsForSessions(IEnumerable<string> sessions, List<PreparedRegisterItem> goodItems)
		{
			foreach (var session in sessions)
			{
				var subBandSession = gridBandSuperSession.Children.AddBand(session);
				// Copied so the Where lambda captures this iteration's session name.
				var session1 = session;
				foreach (var item in goodItems.Where(item => item.Session == session1))
				{
					var columnProductAmount = new BrarovoBandedGridColumn
					{
						Caption = item.Product.NameLocal,
						Visible = true,
						Width = 80,
						UnboundType = UnboundColumnType.String,
						FieldName = session + item.Product.NameLocal
					};
					dishColumns.Add(columnProductAmount);
					// The key is a freshly created column, so Add never meets a duplicate. The
					// session object is looked up by name in allSessions.
					columnVerticalRecordMap.Add(columnProductAmount, new MenuRequestExportGridVerticalRecord(item.Product, item.Amount.GetValueOrDefault(), allSessions.FirstOrDefault(s => s.Name == session1)));

					var productBandForProduct = subBandSession.Children.AddBand(item.Product.NameLocal);
					productBandForProduct.RowCount = 4;

					productBandForProduct.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
					productBandForProduct.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Top;
					productBandForProduct.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Near;
					productBandForProduct.AppearanceHeader.Options.UseTextOptions = true;

					productBandForProduct.Columns.Add(columnProductAmount);
				}
				subBandSession.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
				subBandSession.AppearanceHeader.Options.UseTextOptions = true;
			}
		}

		/// <summary>
		/// Создаем и поочередно все записи и добавляет свойства для транспонирования в контексте блюд
		/// Восаользовались подходом, описанным в примере https://documentation.devexpress.com/WindowsForms/9893
		/// </summary>
		private bool SetGridRecords(IEnumerable<PreparedRegisterItem> goodItems)
		{
			// Requests each dish's station chart; if the request fails or returns nothing, the
			// dish adds no rows. An empty chart makes the dish itself an ingredient row with its
			// portion count. Always returns true.
			gridView.BeginDataUpdate();
			foreach (var item in goodItems)
			{
				var stationChart = GetChart(item.Product, item.Amount.GetValueOrDefault());
				if (stationChart == null)
				{
					continue;
				}
				var chart = stationChart.Items;
				if (chart.Count == 0)
				{
					AddOrFindHorizontalRecord(item.Product, allSessions.FirstOrDefault(session => session.Name == item.Session), item.Amount.GetValueOrDefault(), item.Product);
					continue;
				}

				foreach (var chartItem in chart)
				{
					GetDeepestLevel(chartItem, item.Product, item.Amount.GetValueOrDefault(), allSessions.FirstOrDefault(s => s.Name == item.Session));
				}
			}

			// Rows are sorted by ingredient name before the service rows are inserted, so those
			// three stay on top.
			records = new List<MenuRequestExportGridHorizontalRecord>(records.OrderBy(record => record.IngredientName));
			// The list is bound by reference, so the three inserts below land in the list the grid
			// shows; EndDataUpdate makes the grid pick them up. The inserts must run in this
			// order, since each index assumes the earlier rows are already in place.
			gridControl.DataSource = records;

			InsertNumbersRecord();
			InsertAmountRecord();
			InsertWeightRecord();

			gridView.EndDataUpdate();

			return true;
		}

		/// <summary>
		/// Рекурсивная функция получения "ливых" ингредиентов из технологической карты блюда
		/// </summary>
		/// <param name="chartItem">значение ингредиента из техкарты</param>
		/// <param name="baseProduct">блюдо которое имеет этот ингредиент(нужно для переопределения контекста)</param>
		/// <param name="baseProductAmount">количество порций блюда</param>
		/// <param name="dishSession">сессия блюда</param>
		private void GetDeepestLevel(StationChartItemExtended chartItem, Product baseProduct, decimal baseProductAmount, MenuRequestSession dishSession)
		{
			// An item without a sub-chart is a leaf. Its AmountIn is multiplied by the top dish's
			// portions, e.g. 0.15 × 20 = 3. Deeper items pass the same dish, portion count and
			// session down, so every leaf is credited to the dish the user ordered.
			if (chartItem.Chart == null)
			{
				AddOrFindHorizontalRecord(baseProduct,
					dishSession,
					chartItem.AmountIn * baseProductAmount,
					chartItem.Product);
				return;
			}
			foreach (var item in chartItem.Chart.Items)
			{
				GetDeepestLevel(item, baseProduct, baseProductAmount, dishSession);
			}
		}

		/// <summary>
		/// Rows are matched by Equals on the ingredient, so the same ingredient reached through
		/// different dishes or sessions shares one row and gains another vertical record. A new row
		/// takes its name, Num and main unit name from the ingredient.
		/// </summary>
		private void AddOrFindHorizontalRecord(Product baseProduct, MenuRequestSession dishSession, decimal amount, Product ingredient)
		{
			var horizontalRecord = records.FirstOrDefault(record => Equals(record.Ingredient, ingredient));
			if (horizontalRecord != null)
			{
				AddVericalRecordToHorizontalRecord(new MenuRequestExportGridVerticalRecord(baseProduct, amount, dishSession), horizontalRecord, dishSession);

				return;
			}
			var newHorizontalRecord = new MenuRequestExportGridHorizontalRecord();

			newHorizontalRecord.VericalRecordsOfSession.Add(dishSession, new List<MenuRequestExportGridVerticalRecord>	{new MenuRequestExportGridVerticalRecord(baseProduct, amount, dishSession)});
			newHorizontalRecord.IngredientName = ingredient.NameLocal;
			newHorizontalRecord.IngredientId = ingredient.Num;
			newHorizontalRecord.Ingredient = ingredient;
			newHorizontalRecord.IngredientContainer = ingredient.MainUnit.NameLocal;
			records.Add(newHorizontalRecord);
		}

		/// <summary>
		/// Appends under the session key, creating the list on first use. Repeated dish entries are
		/// kept, and the handler sums them.
		/// </summary>
		private void AddVericalRecordToHorizontalRecord(MenuRequestExportGridVerticalRecord verticalRecordToAdd, MenuRequestExportGridHorizontalRecord horizontalRecord, MenuRequestSession session)
		{
			if (horizontalRecord.VericalRecordsOfSession.ContainsKey(session))
			{
				horizontalRecord.VericalRecordsOfSession[session].Add(verticalRecordToAdd);
				return;
			}
			horizontalRecord.VericalRecordsOfSession.Add(session, new List<MenuRequestExportGridVerticalRecord>{verticalRecordToAdd});
		}

		/// <summary>
		/// Вставка записи о порядковом номере блюда
		/// </summary>
		private void InsertNumbersRecord()
		{
			// With the counter at 1, name, id and unit get "1", "2", "3", and each dish column
			// then gets 4, 5 and so on, numbering the Excel columns. The counter continues in the
			// handler for this row's total columns.
			var numberRecord = new MenuRequestExportGridHorizontalRecord
			{
				IngredientName = columnIndexForPrint++.ToString(CultureInfo.InvariantCulture),
				IngredientId = columnIndexForPrint++.ToString(CultureInfo.InvariantCulture),
				IngredientContainer = columnIndexForPrint++.ToString(CultureInfo.InvariantCulture),
			};

			foreach (var verticalRecord in columnVerticalRecordMap.Values)
			{
				AddVericalRecordToHorizontalRecord(new MenuRequestExportGridVerticalRecord(verticalRecord.Product, columnIndexForPrint++, verticalRecord.Session), numberRecord, verticalRecord.Session);	
			}

			records.Insert(0, numberRecord);
		}

		private void InsertAmountRecord()
		{
			var amountRecord = new MenuRequestExportGridHorizontalRecord
			{
				IngredientName = Resources.MenuRequestExportGridPortionsCount
			};

			// Fills the portion-count row with each dish column's ProductAmount from the map.
			foreach (var verticalRecord in columnVerticalRecordMap.Values)
			{
				AddVericalRecordToHorizontalRecord(new MenuRequestExportGridVerticalRecord(verticalRecord.Product, verticalRecord.ProductAmount, verticalRecord.Session), amountRecord, verticalRecord.Session);
			}

			records.Insert(1, amountRecord);
		}

		private void InsertWeightRecord()
		{
			var weighRecord = new MenuRequestExportGridHorizontalRecord
			{
				IngredientName = Resources.MenuRequestExportGridPortionWeight
			};

			// Fills the weight row with each dish's UnitWeight.
			foreach (var verticalRecord in columnVerticalRecordMap.Values)
			{
				AddVericalRecordToHorizontalRecord(new MenuRequestExportGridVerticalRecord(verticalRecord.Product, verticalRecord.Product.UnitWeight, verticalRecord.Session), weighRecord, verticalRecord.Session);
			}

			records.Insert(2, weighRecord);
		}

		private StationChartExtended GetChart(Product product, decimal amount)
		{
			// Asks the production service for one dish at a time, at the document's date.
			var productProductionCallback = ServiceClientFactory.ProductionService.GetStationCardList(document.Date, new List<Pair> { new Pair(product, amount) });

			var asyncResult = new AsyncCallHelper<List<StationChartExtended>>(MainFormInstance.MainForm);
			// A failed call returns null, which SetGridRecords treats as a dish to skip; otherwise
			// the first chart of the result, or null if the list is empty.
			if (!asyncResult.Call(productProductionCallback))
			{
				return null;
			}

			return asyncResult.Value.FirstOrDefault();
		}

		private void ExportToExcel()
		{
			var headerLink = MenuRequestExcelExportHelper.CreateHeader(dataModel);
			var footerLink = MenuRequestExcelExportHelper.CreateFooter();
			// The tab caption is replaced by the formatted name with the document number and date
			// (today if none) during the export, and restored afterwards.
			string oldTabCaption = TabManager.INSTANCE.GetTabCaption(TabManager.INSTANCE.GetCurrentTabId());
			TabManager.INSTANCE.SetCurrentTabCaption(string.Format(Resources.MenuRequestExportGridFileName, dataModel.DocumentNumber, dataModel.Date.HasValue ? dataModel.Date.Value.Date : DateTime.Today));
			ExcelExport.Export(new ExcelExportParams
			{
				DataSource = gridControl,
				ExtraHeader = headerLink,
				Header = " ",
				ExtraFooter = footerLink
			});
			TabManager.INSTANCE.SetCurrentTabCaption(oldTabCaption);
		}

		private void gridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
		{
			// Only reads are served; writes to unbound cells are ignored.
			if (!e.IsGetData)
			{
				return;
			}
			var horizontalRecord = e.Row as MenuRequestExportGridHorizontalRecord;
			if (horizontalRecord == null)
			{
				return;
			}
			var column = e.Column as BrarovoBandedGridColumn;
			if (column == null)
			{
				return;
			}
			// A dish column shows the sum of ProductAmount over the row's records in the column's
			// session whose product is the column's dish. For example, a flour row holding 1.0 and
			// 0.5 for that dish gives 1.5. A row lacking the session or the dish leaves the cell
			// empty. In the service rows the sum is the number, portion count or weight.
			if (dishColumns.Contains(column))
			{
				if (!horizontalRecord.VericalRecordsOfSession.ContainsKey(columnVerticalRecordMap[column].Session))
				{
					return;
				}
				if (!horizontalRecord.VericalRecordsOfSession[columnVerticalRecordMap[column].Session].Any(varticalRecord => Equals(varticalRecord.Product, columnVerticalRecordMap[column].Product)))
				{
					return;
				}
				var record = horizontalRecord.VericalRecordsOfSession[columnVerticalRecordMap[column].Session].FirstOrDefault(r => Equals(r.Product, columnVerticalRecordMap[column].Product));
				
				if (record == null)
				{
					return;
				}

				e.Value = horizontalRecord.VericalRecordsOfSession[columnVerticalRecordMap[column].Session].Where(r => Equals(r.Product, columnVerticalRecordMap[column].Product)).Sum(r => r.ProductAmount);

				return;
			}

			// For ordinary rows the total spans all sessions and dishes, including non-printed
			// sessions. The number row takes the next counter value on every request, so the
			// number shown depends on how many times the cell was asked for.
			if (column == columnIngredientTotalGuests)
			{
				if (horizontalRecord == records[0])
				{
					e.Value = columnIndexForPrint++;
				}
				else
				{
					e.Value = horizontalRecord.VericalRecordsOfSession.Sum(item => item.Value.Sum(p => p.ProductAmount));
				}
				return;
			}
			// This column gets a value only in the number row; its band has VisibleIndex -1.
			if (column == columnIngredientTotalEmployees && horizontalRecord == records[0])
			{
				e.Value = columnIndexForPrint++;
			}
		}

		private void gridView_RowCellDefaultAlignment(object sender, RowCellAlignmentEventArgs e)
		{
			// Centres the cells of the first row, where the column numbers are.
			if (e.RowHandle == gridView.GetRowHandle(0))
			{
				e.HorzAlignment = HorzAlignment.Center;
			}
		}

		/// <summary>
		/// Disposes the designer component container before the base control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: fixed bands for name and code, unit, an initially empty session band
		/// filled at runtime, and totals. Both grid handlers are subscribed here. PrintHeader is
		/// false, so the export prints bands but not column headers.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new ComponentResourceManager(typeof(MenuRequestExportGrid));
			var defaultMenuItemsFactory1 = new DefaultMenuItemsFactory();
			var serializableAppearanceObject1 = new SerializableAppearanceObject();
			var serializableAppearanceObject2 = new SerializableAppearanceObject();
			gridControl = new BrarovoGrid();
			gridView = new BrarovoBandedGridView();
			gridBandProducts = new GridBand();
			gridBandIngredientName = new GridBand();
			columnProduct = new BrarovoBandedGridColumn();
			gridBandCode = new GridBand();
			gridBandCodeEmptySpace = new GridBand();
			columnIngredientId = new BrarovoBandedGridColumn();
			columnProductId = new BrarovoBandedGridColumn();
			completionProductNum = new RepositoryItemBrarovoCompletion();
			gridBandUnit = new GridBand();
			gridBandUnitEmptySpace = new GridBand();
			columnUnit = new BrarovoBandedGridColumn();
			gridBandSuperSession = new GridBand();
			gridBandTotalSuper = new GridBand();
			gridBandOperation = new GridBand();
			gridBandTotalGuests = new GridBand();
			columnIngredientTotalGuests = new BrarovoBandedGridColumn();
			gridBandTotalEmployees = new GridBand();
			columnIngredientTotalEmployees = new BrarovoBandedGridColumn();
			columnAmount = new BrarovoBandedGridColumn();
			repositoryItemTextEditNumber = new RepositoryItemTextEdit();
			columnCookingPlaceType = new BrarovoBandedGridColumn();
			columnSession = new BrarovoBandedGridColumn();
			repositoryItemComboBoxEditSession = new RepositoryItemComboBox();
			repositoryItemComboBoxEditWorkshop = new RepositoryItemComboBox();
			repositoryItemColorEdit1 = new RepositoryItemColorEdit();
			productCompletion = new RepositoryItemBrarovoCompletion();
			((ISupportInitialize)gridControl).BeginInit();
			((ISupportInitialize)gridView).BeginInit();
			((ISupportInitialize)completionProductNum).BeginInit();
			((ISupportInitialize)repositoryItemTextEditNumber).BeginInit();
			((ISupportInitialize)repositoryItemComboBoxEditSession).BeginInit();
			((ISupportInitialize)repositoryItemComboBoxEditWorkshop).BeginInit();
			((ISupportInitialize)repositoryItemColorEdit1).BeginInit();
			((ISupportInitialize)productCompletion).BeginInit();
			SuspendLayout();
			// 
			// gridControl
			// 
			gridControl.AllowDrop = true;
			resources.ApplyResources(gridControl, "gridControl");
			gridControl.ColumnsRemovingAvailable = true;
			gridControl.EmbeddedNavigator.Anchor = (AnchorStyles)resources.GetObject("gridControl.EmbeddedNavigator.Anchor");
			gridControl.MainView = gridView;
			gridControl.MenuItemsFactory = defaultMenuItemsFactory1;
			gridControl.Name = "gridControl";
			gridControl.RepositoryItems.AddRange(new RepositoryItem[]
			{
				repositoryItemTextEditNumber,
				repositoryItemComboBoxEditSession,
				repositoryItemComboBoxEditWorkshop,
				completionProductNum,
				repositoryItemColorEdit1,
				productCompletion
			});
			gridControl.RestoreLayout = true;
			gridControl.SaveLayout = false;
			gridControl.ShowAddMenuItem = false;
			gridControl.ShowClipboardMenu = false;
			gridControl.ShowContextMenu = false;
			gridControl.ShowDeleteMenuItem = false;
			gridControl.ShowEditMenuItem = false;
			gridControl.UseMultyColumnSortHelper = false;
			gridControl.ViewCollection.AddRange(new BaseView[] { gridView });
			// 
			// gridView
			// 
			gridView.ActiveFilterEnabled = false;
			gridView.Appearance.BandPanel.BackColor = (Color)resources.GetObject("gridView.Appearance.BandPanel.BackColor");
			gridView.Appearance.BandPanel.BackColor2 = (Color)resources.GetObject("gridView.Appearance.BandPanel.BackColor2");
			gridView.Appearance.BandPanel.Options.UseBackColor = true;
			gridView.Appearance.FocusedCell.BackColor = (Color)resources.GetObject("gridView.Appearance.FocusedCell.BackColor");
			gridView.Appearance.FocusedCell.ForeColor = (Color)resources.GetObject("gridView.Appearance.FocusedCell.ForeColor");
			gridView.Appearance.FocusedCell.Options.UseBackColor = true;
			gridView.Appearance.FocusedCell.Options.UseForeColor = true;
			gridView.Appearance.FocusedRow.BackColor = (Color)resources.GetObject("gridView.Appearance.FocusedRow.BackColor");
			gridView.Appearance.FocusedRow.ForeColor = (Color)resources.GetObject("gridView.Appearance.FocusedRow.ForeColor");
			gridView.Appearance.FocusedRow.Options.UseBackColor = true;
			gridView.Appearance.FocusedRow.Options.UseForeColor = true;
			gridView.Appearance.HideSelectionRow.BackColor = (Color)resources.GetObject("gridView.Appearance.HideSelectionRow.BackColor");
			gridView.Appearance.HideSelectionRow.ForeColor = (Color)resources.GetObject("gridView.Appearance.HideSelectionRow.ForeColor");
			gridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
			gridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
			gridView.Appearance.HorzLine.BackColor = (Color)resources.GetObject("gridView.Appearance.HorzLine.BackColor");
			gridView.Appearance.HorzLine.ForeColor = (Color)resources.GetObject("gridView.Appearance.HorzLine.ForeColor");
			gridView.Appearance.HorzLine.Options.UseBackColor = true;
			gridView.Appearance.HorzLine.Options.UseForeColor = true;
			gridView.Appearance.OddRow.BackColor = (Color)resources.GetObject("gridView.Appearance.OddRow.BackColor");
			gridView.Appearance.OddRow.Options.UseBackColor = true;
			gridView.Appearance.SelectedRow.BackColor = (Color)resources.GetObject("gridView.Appearance.SelectedRow.BackColor");
			gridView.Appearance.SelectedRow.ForeColor = (Color)resources.GetObject("gridView.Appearance.SelectedRow.ForeColor");
			gridView.Appearance.SelectedRow.Options.UseBackColor = true;
			gridView.Appearance.SelectedRow.Options.UseForeColor = true;
			gridView.Appearance.VertLine.BackColor = (Color)resources.GetObject("gridView.Appearance.VertLine.BackColor");
			gridView.Appearance.VertLine.BackColor2 = (Color)resources.GetObject("gridView.Appearance.VertLine.BackColor2");
			gridView.Appearance.VertLine.Options.UseBackColor = true;
			gridView.AppearancePrint.BandPanel.BackColor = (Color)resources.GetObject("gridView.AppearancePrint.BandPanel.BackColor");
			gridView.AppearancePrint.BandPanel.BackColor2 = (Color)resources.GetObject("gridView.AppearancePrint.BandPanel.BackColor2");
			gridView.AppearancePrint.BandPanel.BorderColor = (Color)resources.GetObject("gridView.AppearancePrint.BandPanel.BorderColor");
			gridView.AppearancePrint.BandPanel.Options.UseBackColor = true;
			gridView.AppearancePrint.BandPanel.Options.UseBorderColor = true;
			gridView.AppearancePrint.BandPanel.Options.UseTextOptions = true;
			gridView.AppearancePrint.BandPanel.TextOptions.WordWrap = WordWrap.Wrap;
			gridView.AppearancePrint.Lines.BackColor = (Color)resources.GetObject("gridView.AppearancePrint.Lines.BackColor");
			gridView.AppearancePrint.Lines.Options.UseBackColor = true;
			gridView.Bands.AddRange(new GridBand[]
			{
				gridBandProducts,
				gridBandUnit,
				gridBandSuperSession,
				gridBandTotalSuper
			});
			gridView.BorderStyle = BorderStyles.Office2003;
			gridView.ColumnPanelRowHeight = 50;
			gridView.Columns.AddRange(new BandedGridColumn[]
			{
				columnProduct,
				columnAmount,
				columnUnit,
				columnCookingPlaceType,
				columnSession,
				columnProductId,
				columnIngredientId,
				columnIngredientTotalGuests,
				columnIngredientTotalEmployees
			});
			gridView.FixedLineWidth = 1;
			gridView.GridControl = gridControl;
			resources.ApplyResources(gridView, "gridView");
			gridView.GroupSummary.AddRange(new GridSummaryItem[]
			{
				new GridGroupSummaryItem((SummaryItemType)resources.GetObject("gridView.GroupSummary"), resources.GetString("gridView.GroupSummary1"), columnAmount, resources.GetString("gridView.GroupSummary2"))
			});
			gridView.Name = "gridView";
			gridView.OptionsBehavior.AutoExpandAllGroups = true;
			gridView.OptionsBehavior.AutoPopulateColumns = false;
			gridView.OptionsBehavior.AutoUpdateTotalSummary = false;
			gridView.OptionsBehavior.CacheValuesOnRowUpdating = CacheRowValuesMode.Disabled;
			gridView.OptionsBehavior.ImmediateUpdateRowPosition = false;
			gridView.OptionsCustomization.AllowFilter = false;
			gridView.OptionsMenu.EnableColumnMenu = false;
			gridView.OptionsMenu.EnableFooterMenu = false;
			gridView.OptionsMenu.EnableGroupPanelMenu = false;
			gridView.OptionsPrint.PrintHeader = false;
			gridView.OptionsSelection.MultiSelect = true;
			gridView.OptionsView.ColumnAutoWidth = false;
			gridView.OptionsView.EnableAppearanceOddRow = true;
			gridView.OptionsView.GroupFooterShowMode = GroupFooterShowMode.VisibleAlways;
			gridView.OptionsView.ShowButtonMode = ShowButtonModeEnum.ShowOnlyInEditor;
			gridView.OptionsView.ShowDetailButtons = false;
			gridView.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
			gridView.OptionsView.ShowFooter = true;
			gridView.OptionsView.ShowHorizontalLines = DefaultBoolean.False;
			gridView.OptionsView.ShowPreviewRowLines = DefaultBoolean.False;
			gridView.OptionsView.ShowVerticalLines = DefaultBoolean.True;
			gridView.RowCellDefaultAlignment += gridView_RowCellDefaultAlignment;
			gridView.CustomUnboundColumnData += gridView_CustomUnboundColumnData;
			// 
			// gridBandProducts
			// 
			resources.ApplyResources(gridBandProducts, "gridBandProducts");
			gridBandProducts.Children.AddRange(new GridBand[]
			{
				gridBandIngredientName,
				gridBandCode
			});
			gridBandProducts.VisibleIndex = 0;
			// 
			// gridBandIngredientName
			// 
			resources.ApplyResources(gridBandIngredientName, "gridBandIngredientName");
			gridBandIngredientName.Columns.Add(columnProduct);
			gridBandIngredientName.VisibleIndex = 0;
			// 
			// columnProduct
			// 
			columnProduct.BoundedDataId = "IngredientName";
			resources.ApplyResources(columnProduct, "columnProduct");
			columnProduct.FieldName = "IngredientName";
			columnProduct.FilterMode = ColumnFilterMode.DisplayText;
			columnProduct.Name = "columnProduct";
			columnProduct.SelectAllOnEnter = true;
			columnProduct.SortMode = ColumnSortMode.Custom;
			columnProduct.UnboundType = UnboundColumnType.String;
			// 
			// gridBandCode
			// 
			gridBandCode.AppearanceHeader.Options.UseTextOptions = true;
			gridBandCode.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			resources.ApplyResources(gridBandCode, "gridBandCode");
			gridBandCode.Children.AddRange(new GridBand[] { gridBandCodeEmptySpace });
			gridBandCode.VisibleIndex = 1;
			// 
			// gridBandCodeEmptySpace
			// 
			gridBandCodeEmptySpace.Columns.Add(columnIngredientId);
			gridBandCodeEmptySpace.Columns.Add(columnProductId);
			resources.ApplyResources(gridBandCodeEmptySpace, "gridBandCodeEmptySpace");
			gridBandCodeEmptySpace.VisibleIndex = 0;
			// 
			// columnIngredientId
			// 
			columnIngredientId.AppearanceCell.Options.UseTextOptions = true;
			columnIngredientId.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			columnIngredientId.AppearanceHeader.Options.UseTextOptions = true;
			columnIngredientId.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			columnIngredientId.BoundedDataId = "IngredientId";
			resources.ApplyResources(columnIngredientId, "columnIngredientId");
			columnIngredientId.FieldName = "IngredientId";
			columnIngredientId.Name = "columnIngredientId";
			columnIngredientId.SelectAllOnEnter = true;
			// 
			// columnProductId
			// 
			columnProductId.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			columnProductId.AppearanceHeader.Options.UseTextOptions = true;
			columnProductId.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			columnProductId.BoundedDataId = null;
			resources.ApplyResources(columnProductId, "columnProductId");
			columnProductId.ColumnEdit = completionProductNum;
			columnProductId.FieldName = "ProductNum";
			columnProductId.FilterMode = ColumnFilterMode.DisplayText;
			columnProductId.Name = "columnProductId";
			columnProductId.SelectAllOnEnter = true;
			columnProductId.SortMode = ColumnSortMode.Custom;
			// 
			// completionProductNum
			// 
			completionProductNum.AddIfNotExists = true;
			completionProductNum.AllowNullInput = DefaultBoolean.True;
			resources.ApplyResources(completionProductNum, "completionProductNum");
			completionProductNum.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton((ButtonPredefines)resources.GetObject("completionProductNum.Buttons")),
				new EditorButton((ButtonPredefines)resources.GetObject("completionProductNum.Buttons1"), resources.GetString("completionProductNum.Buttons2"), (int)resources.GetObject("completionProductNum.Buttons3"), (bool)resources.GetObject("completionProductNum.Buttons4"), (bool)resources.GetObject("completionProductNum.Buttons5"), (bool)resources.GetObject("completionProductNum.Buttons6"), (ImageLocation)resources.GetObject("completionProductNum.Buttons7"), (Image)resources.GetObject("completionProductNum.Buttons8"), new KeyShortcut(Keys.None), serializableAppearanceObject1, resources.GetString("completionProductNum.Buttons9"), resources.GetObject("completionProductNum.Buttons10"), (SuperToolTip)resources.GetObject("completionProductNum.Buttons11"), (bool)resources.GetObject("completionProductNum.Buttons12"))
			});
			completionProductNum.CurrentObject = null;
			completionProductNum.DataModel = null;
			completionProductNum.DropDownRows = 13;
			completionProductNum.ExactNameDeletedITemsShow = true;
			completionProductNum.FirstColumnWidth = 20;
			completionProductNum.HotTrackItems = false;
			completionProductNum.ImmediatePopup = true;
			completionProductNum.Name = "completionProductNum";
			completionProductNum.ShowAddButton = false;
			completionProductNum.ShowEditButton = true;
			completionProductNum.ShowFooter = false;
			completionProductNum.ShowHeader = false;
			completionProductNum.ShowPopupShadow = false;
			completionProductNum.SortColumnIndex = 2;
			completionProductNum.SortData = true;
			completionProductNum.TextEditStyle = TextEditStyles.Standard;
			completionProductNum.ValidateOnEnterKey = true;
			// 
			// gridBandUnit
			// 
			gridBandUnit.AppearanceHeader.Options.UseTextOptions = true;
			gridBandUnit.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridBandUnit.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
			resources.ApplyResources(gridBandUnit, "gridBandUnit");
			gridBandUnit.Children.AddRange(new GridBand[] { gridBandUnitEmptySpace });
			gridBandUnit.VisibleIndex = 1;
			// 
			// gridBandUnitEmptySpace
			// 
			resources.ApplyResources(gridBandUnitEmptySpace, "gridBandUnitEmptySpace");
			gridBandUnitEmptySpace.Columns.Add(columnUnit);
			gridBandUnitEmptySpace.VisibleIndex = 0;
			// 
			// columnUnit
			// 
			columnUnit.AppearanceCell.Options.UseTextOptions = true;
			columnUnit.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			columnUnit.AppearanceHeader.Options.UseTextOptions = true;
			columnUnit.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			columnUnit.BoundedDataId = "IngredientContainer";
			resources.ApplyResources(columnUnit, "columnUnit");
			columnUnit.FieldName = "IngredientContainer";
			columnUnit.Name = "columnUnit";
			columnUnit.OptionsColumn.AllowGroup = DefaultBoolean.False;
			columnUnit.OptionsColumn.ReadOnly = true;
			columnUnit.SelectAllOnEnter = true;
			columnUnit.SortMode = ColumnSortMode.Custom;
			// 
			// gridBandSuperSession
			// 
			resources.ApplyResources(gridBandSuperSession, "gridBandSuperSession");
			gridBandSuperSession.VisibleIndex = 2;
			// 
			// gridBandTotalSuper
			// 
			resources.ApplyResources(gridBandTotalSuper, "gridBandTotalSuper");
			gridBandTotalSuper.Children.AddRange(new GridBand[] { gridBandOperation });
			gridBandTotalSuper.VisibleIndex = 3;
			// 
			// gridBandOperation
			// 
			resources.ApplyResources(gridBandOperation, "gridBandOperation");
			gridBandOperation.Children.AddRange(new GridBand[]
			{
				gridBandTotalGuests,
				gridBandTotalEmployees
			});
			gridBandOperation.VisibleIndex = 0;
			// 
			// gridBandTotalGuests
			// 
			resources.ApplyResources(gridBandTotalGuests, "gridBandTotalGuests");
			gridBandTotalGuests.Columns.Add(columnIngredientTotalGuests);
			gridBandTotalGuests.VisibleIndex = 0;
			// 
			// columnIngredientTotalGuests
			// 
			columnIngredientTotalGuests.AppearanceCell.Options.UseTextOptions = true;
			columnIngredientTotalGuests.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
			columnIngredientTotalGuests.BoundedDataId = null;
			resources.ApplyResources(columnIngredientTotalGuests, "columnIngredientTotalGuests");
			columnIngredientTotalGuests.FieldName = "columnIngredientTotalGuests";
			columnIngredientTotalGuests.Name = "columnIngredientTotalGuests";
			columnIngredientTotalGuests.SelectAllOnEnter = true;
			columnIngredientTotalGuests.UnboundType = UnboundColumnType.Decimal;
			// 
			// gridBandTotalEmployees
			// 
			resources.ApplyResources(gridBandTotalEmployees, "gridBandTotalEmployees");
			gridBandTotalEmployees.Columns.Add(columnIngredientTotalEmployees);
			gridBandTotalEmployees.VisibleIndex = -1;
			// 
			// columnIngredientTotalEmployees
			// 
			columnIngredientTotalEmployees.AppearanceCell.Options.UseTextOptions = true;
			columnIngredientTotalEmployees.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
			columnIngredientTotalEmployees.BoundedDataId = null;
			resources.ApplyResources(columnIngredientTotalEmployees, "columnIngredientTotalEmployees");
			columnIngredientTotalEmployees.FieldName = "columnIngredientTotalEmployee";
			columnIngredientTotalEmployees.Name = "columnIngredientTotalEmployees";
			columnIngredientTotalEmployees.SelectAllOnEnter = true;
			columnIngredientTotalEmployees.UnboundType = UnboundColumnType.Decimal;
			// 
			// columnAmount
			// 
			columnAmount.AppearanceCell.Font = (Font)resources.GetObject("columnAmount.AppearanceCell.Font");
			columnAmount.AppearanceCell.Options.UseFont = true;
			columnAmount.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			columnAmount.BoundedDataId = null;
			resources.ApplyResources(columnAmount, "columnAmount");
			columnAmount.ColumnEdit = repositoryItemTextEditNumber;
			columnAmount.DisplayFormat.FormatString = "n3";
			columnAmount.DisplayFormat.FormatType = FormatType.Numeric;
			columnAmount.FieldName = "Amount";
			columnAmount.FilterMode = ColumnFilterMode.DisplayText;
			columnAmount.Name = "columnAmount";
			columnAmount.OptionsColumn.AllowGroup = DefaultBoolean.False;
			columnAmount.SelectAllOnEnter = true;
			columnAmount.ShowButtonMode = ShowButtonModeEnum.ShowOnlyInEditor;
			columnAmount.SortMode = ColumnSortMode.Custom;
			columnAmount.Summary.AddRange(new GridSummaryItem[]
			{
				new GridColumnSummaryItem((SummaryItemType)resources.GetObject("columnAmount.Summary"), resources.GetString("columnAmount.Summary1"), resources.GetString("columnAmount.Summary2"))
			});
			// 
			// repositoryItemTextEditNumber
			// 
			resources.ApplyResources(repositoryItemTextEditNumber, "repositoryItemTextEditNumber");
			repositoryItemTextEditNumber.DisplayFormat.FormatString = "n2";
			repositoryItemTextEditNumber.DisplayFormat.FormatType = FormatType.Numeric;
			repositoryItemTextEditNumber.EditFormat.FormatString = "n2";
			repositoryItemTextEditNumber.EditFormat.FormatType = FormatType.Numeric;
			repositoryItemTextEditNumber.Mask.EditMask = resources.GetString("repositoryItemTextEditNumber.Mask.EditMask");
			repositoryItemTextEditNumber.Mask.MaskType = (MaskType)resources.GetObject("repositoryItemTextEditNumber.Mask.MaskType");
			repositoryItemTextEditNumber.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("repositoryItemTextEditNumber.Mask.UseMaskAsDisplayFormat");
			repositoryItemTextEditNumber.Name = "repositoryItemTextEditNumber";
			repositoryItemTextEditNumber.ValidateOnEnterKey = true;
			// 
			// columnCookingPlaceType
			// 
			columnCookingPlaceType.BoundedDataId = null;
			resources.ApplyResources(columnCookingPlaceType, "columnCookingPlaceType");
			columnCookingPlaceType.FieldName = "CookingPlaceType";
			columnCookingPlaceType.FilterMode = ColumnFilterMode.DisplayText;
			columnCookingPlaceType.Name = "columnCookingPlaceType";
			columnCookingPlaceType.SelectAllOnEnter = true;
			columnCookingPlaceType.SortMode = ColumnSortMode.Custom;
			// 
			// columnSession
			// 
			columnSession.BoundedDataId = null;
			resources.ApplyResources(columnSession, "columnSession");
			columnSession.ColumnEdit = repositoryItemComboBoxEditSession;
			columnSession.FieldName = "SessionObj";
			columnSession.FilterMode = ColumnFilterMode.DisplayText;
			columnSession.Name = "columnSession";
			columnSession.SelectAllOnEnter = true;
			columnSession.SortMode = ColumnSortMode.Custom;
			// 
			// repositoryItemComboBoxEditSession
			// 
			repositoryItemComboBoxEditSession.AllowNullInput = DefaultBoolean.True;
			repositoryItemComboBoxEditSession.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton((ButtonPredefines)resources.GetObject("repositoryItemComboBoxEditSession.Buttons"))
			});
			repositoryItemComboBoxEditSession.Name = "repositoryItemComboBoxEditSession";
			repositoryItemComboBoxEditSession.Sorted = true;
			repositoryItemComboBoxEditSession.ValidateOnEnterKey = true;
			// 
			// repositoryItemComboBoxEditWorkshop
			// 
			repositoryItemComboBoxEditWorkshop.AllowNullInput = DefaultBoolean.True;
			repositoryItemComboBoxEditWorkshop.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton((ButtonPredefines)resources.GetObject("repositoryItemComboBoxEditWorkshop.Buttons"))
			});
			repositoryItemComboBoxEditWorkshop.Name = "repositoryItemComboBoxEditWorkshop";
			repositoryItemComboBoxEditWorkshop.Sorted = true;
			repositoryItemComboBoxEditWorkshop.ValidateOnEnterKey = true;
			// 
			// repositoryItemColorEdit1
			// 
			resources.ApplyResources(repositoryItemColorEdit1, "repositoryItemColorEdit1");
			repositoryItemColorEdit1.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton((ButtonPredefines)resources.GetObject("repositoryItemColorEdit1.Buttons"))
			});
			repositoryItemColorEdit1.Name = "repositoryItemColorEdit1";
			// 
			// productCompletion
			// 
			productCompletion.AddIfNotExists = false;
			productCompletion.AllowNullInput = DefaultBoolean.True;
			resources.ApplyResources(productCompletion, "productCompletion");
			productCompletion.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton((ButtonPredefines)resources.GetObject("productCompletion.Buttons")),
				new EditorButton((ButtonPredefines)resources.GetObject("productCompletion.Buttons1"), resources.GetString("productCompletion.Buttons2"), (int)resources.GetObject("productCompletion.Buttons3"), (bool)resources.GetObject("productCompletion.Buttons4"), (bool)resources.GetObject("productCompletion.Buttons5"), (bool)resources.GetObject("productCompletion.Buttons6"), (ImageLocation)resources.GetObject("productCompletion.Buttons7"), (Image)resources.GetObject("productCompletion.Buttons8"), new KeyShortcut(Keys.None), serializableAppearanceObject2, resources.GetString("productCompletion.Buttons9"), resources.GetObject("productCompletion.Buttons10"), (SuperToolTip)resources.GetObject("productCompletion.Buttons11"), (bool)resources.GetObject("productCompletion.Buttons12"))
			});
			productCompletion.CurrentObject = null;
			productCompletion.DataModel = null;
			productCompletion.DropDownRows = 13;
			productCompletion.ExactNameDeletedITemsShow = true;
			productCompletion.FirstColumnWidth = 20;
			productCompletion.HotTrackItems = false;
			productCompletion.ImmediatePopup = true;
			productCompletion.Name = "productCompletion";
			productCompletion.ShowAddButton = true;
			productCompletion.ShowEditButton = true;
			productCompletion.ShowFooter = false;
			productCompletion.ShowHeader = false;
			productCompletion.ShowPopupShadow = false;
			productCompletion.SortColumnIndex = 2;
			productCompletion.SortData = true;
			productCompletion.TextEditStyle = TextEditStyles.Standard;
			productCompletion.ValidateOnEnterKey = true;
			// 
			// MenuRequestExportGrid
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(gridControl);
			Name = "MenuRequestExportGrid";
			((ISupportInitialize)gridControl).EndInit();
			((ISupportInitialize)gridView).EndInit();
			((ISupportInitialize)completionProductNum).EndInit();
			((ISupportInitialize)repositoryItemTextEditNumber).EndInit();
			((ISupportInitialize)repositoryItemComboBoxEditSession).EndInit();
			((ISupportInitialize)repositoryItemComboBoxEditWorkshop).EndInit();
			((ISupportInitialize)repositoryItemColorEdit1).EndInit();
			((ISupportInitialize)productCompletion).EndInit();
			ResumeLayout(false);
		}
	}
}
