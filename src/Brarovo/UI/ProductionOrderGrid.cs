/*
 * Shows the list of production orders as a document grid. The constructor adjusts the inherited
 * columns and adds executor and order-blank columns. For chain companies it also adds three
 * shipment-status flag columns, whose values the unbound-data handler reads from each
 * ProductionListRecord. The row menu adds a dispatch command and a command that opens linked
 * shipment documents, and both hand the work to ProductionOrderHelper. New, opened and duplicated
 * orders are shown through ProductionOrderForm or ChainCommonInstance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Brarovo.Common;
using Brarovo.Common.Ui;
using Brarovo.Data;
using Brarovo.Framework.UI;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.Common;
using Brarovo.UI.Common.ControlExtentions;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.DocumentManager.GroupProcessing;
using Resources = Brarovo.UI.Production.Resources;

namespace Brarovo.UI
{
	/// <summary>
	/// Список заказов на изготовление блюд.
	/// </summary>
	public class ProductionOrderGrid : AbstractDocumentManager
	{
		/// <summary>
		/// Конструктор формы списка заказов на изготовление
		/// </summary>
		public ProductionOrderGrid() : base(DocumentType.PRODUCTION_ORDER)
		{
			InitializeComponent();

			// The default period ends three days after now and starts one month before that end.
			// For example, if now is the 10th, the period runs from the 13th of the previous month
			// to the 13th.
			periodControl.DateTo = DateTime.Now.AddDays(3);
			periodControl.DateFrom = periodControl.DateTo.AddMonths(-1);

			Columns.Add(columnExecutorToAsString);
			Columns.Add(columnOrderBlank);

			// The ready, shipped and received columns join the grid only for chain companies, so
			// elsewhere the grid never asks the handler for them.
			if(CompanySetup.IsChain)
			{
				Columns.Add(columnReadyForShipment);
				Columns.Add(columnShipped);
				Columns.Add(columnReceived);
			}

			columnNDSSumm.Visible = false;
			columnSumWithoutNDS.Visible = false;
			columnDate.Caption = Resources.ProductionOrderGridOrderDate;
			columnDate.Width = 60;
			columnDocumentSummary.Caption = Resources.ProductionOrderGridGoods;
			columnName.Visible = false;
			columnSum.Visible = false;
			columnNumber.Width = 40;
			columnStoreFromAsString.Visible = true;
			columnStoreFromAsString.Caption = Resources.ProductionOrderGridCustomer;
			columnStoreFromAsString.VisibleIndex = 2;
			columnStoreToAsString.Visible = false;
			columnOrderBlank.Visible = true;
			columnOrderBlank.VisibleIndex = 3;
			columnExecutorToAsString.Visible = true;
			columnExecutorToAsString.Caption = Resources.ProductionOrderGridPerformer;
			columnExecutorToAsString.VisibleIndex = 4;
			columnComment.Visible = true;
			columnComment.VisibleIndex = 11;

			// Columns whose values are not read straight from the record get their values from
			// this handler.
			gridViewControl.CustomUnboundColumnData += gridViewControl_CustomUnboundColumnData;
			// The saved grid layout is keyed by the type name, so it does not mix with other
			// document lists.
			UniqueLayoutName = typeof(ProductionOrderGrid).Name;
		}

		protected override bool ShouldAddShowTransactionButton { get { return false; } }

		private void gridViewControl_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
		{
			// Only reads are answered and values written back are ignored; every added column is
			// also set to AllowEdit false.
			if(e.IsSetData)
			{
				return;
			}

			// Rows that are not ProductionListRecord leave e.Value unset, so their cells stay
			// empty.
			var record = e.Row as ProductionListRecord;
			if(record != null)
			{
				if(Equals(e.Column, columnOrderBlank))
				{
					e.Value = record.OrderBlankName;
				}
				else if(Equals(e.Column, columnReadyForShipment))
				{
					e.Value = record.IsReadyForShipment;
				}
				else if(Equals(e.Column, columnShipped))
				{
					e.Value = record.IsShipped;
				}
				else if(Equals(e.Column, columnReceived))
				{
					e.Value = record.IsReceived;
				}
			}
		}

		protected override void NewButtonClicked(EventArgs e)
		{
			var form = new ProductionOrderForm();
			form.SetData(null);
			form.Dock = DockStyle.Fill;

			// A new GUID as the tab tag means each click opens a separate new-order tab rather
			// than reselecting an existing one.
			var tag = Framework.Common.GuidGenerator.Next().ToString();
			TabManager.INSTANCE.AddOrSelectPage(form, Resources.ProductionOrderGridNewOrderOfDishesProducts, tag, ControlExtensions.CheckForClose, (int) DocTypeImageIndex.NEW_OUTPUT_DOCUMENT);
			form.SetFocus();
		}

		protected override void OpenDocument(Guid id, DocumentType docType)
		{
			ChainCommonInstance.INSTANCE.OpenProductionOrder(id);
		}

		protected override void OpenDuplicatedDocument(AbstractDocument document)
		{
			// The base handling runs first, and then the order is also opened through
			// ChainCommonInstance when the duplicate is a ProductionOrderDocument.
			base.OpenDuplicatedDocument(document);
			var productionDocument = document as ProductionOrderDocument;
			if(productionDocument != null)
			{
				ChainCommonInstance.INSTANCE.OpenProductionOrder(productionDocument);
			}
		}

		protected override void GenerateRowContexMenu(int index, DevExpress.XtraGrid.Menu.GridViewMenu menu)
		{
			base.GenerateRowContexMenu(index, menu);

			// The clicked row is taken directly from Records by index and cast to
			// ProductionListRecord.
			var record = (ProductionListRecord)Records[index];

			// Dispatch is enabled only if the user may ship orders, the record is outside a closed
			// period and the record has no SupplierTo.
			var menuItemDispatchProductionOrder = new DevExpress.Utils.Menu.DXMenuItem(Resources.ProductionOrderGridUnload, (_, __) => DispatchProductionOrder())
				{ Enabled = Permission.CAN_SHIP_ORDERS.IsAllowedForCurrentUser && !IsInClosePeriod(record) && record.SupplierTo == null };
			menu.Items.Add(menuItemDispatchProductionOrder);

			// This item works on every selected row, not only the row that was clicked.
			var showLinkedDocumentsMenuItem = new DevExpress.Utils.Menu.DXMenuItem(Resources.ProductionOrderGridMenuItemShowShipmentDocuments, (_, __) => OpenLinkedDocument(gridViewControl.GetSelectedRecords<AbstractDocumentListRecord>()));
			menu.Items.Add(showLinkedDocumentsMenuItem);
		}

		protected override IDocumentProcessabilityChecker<AbstractDocumentListRecord> GetProcessabilityChecker()
		{
			return new ProductionOrderProcessabilityChecker();
		}

		private void OpenLinkedDocument(IEnumerable<AbstractDocumentListRecord> records)
		{
			// Records without a DocumentID are skipped, and if none remain the method returns
			// without showing a message.
			var recordIds = records.Where(rec => rec.DocumentID != null)
				.Select(rec => rec.DocumentID.Value)
				.ToArray();

			if(recordIds.IsEmpty())
			{
				return;
			}

			var documents = ProductionOrderHelper.GetLinkedDocumentsByProductionOrderIds(recordIds);

			if(documents.IsEmpty())
			{
				GuiUtil.ShowInfoMessage(this, Resources.ProductionOrderGridShipmentDocumentsMissing);
				return;
			}

			foreach (var doc in documents)
			{
				StoreCommonInstance.INSTANCE.OpenDocument(doc);
			}
		}

		private void DispatchProductionOrder()
		{
			// The focused row handle is turned into a data-source index because Records follows
			// the data source, not the on-screen order after sorting or grouping. A missing
			// DocumentID is passed as Guid.Empty.
			var focusedRowIndex = gridViewControl.GetDataSourceRowIndex(gridViewControl.FocusedRowHandle);
			ProductionOrderHelper.DispatchProductionOrder(Records[focusedRowIndex].DocumentID ?? Guid.Empty);
		}

		/// <summary>
		/// Exposes the inherited refresh button to other code in the assembly.
		/// </summary>
		internal SimpleButton GetRefreshButton()
		{
			return buttonRefresh;
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private IContainer components = null;
		private DevExpress.XtraGrid.Columns.GridColumn columnExecutorToAsString;
		private DevExpress.XtraGrid.Columns.GridColumn columnOrderBlank;
		private BrarovoGridColumn columnReadyForShipment;
		private BrarovoGridColumn columnShipped;
		private BrarovoGridColumn columnReceived;

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductionOrderGrid));
			this.columnExecutorToAsString = new DevExpress.XtraGrid.Columns.GridColumn();
			this.columnOrderBlank = new DevExpress.XtraGrid.Columns.GridColumn();
			this.columnReadyForShipment = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
			this.columnShipped = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
			this.columnReceived = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridColumn();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
			this.splitContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuOperations)).BeginInit();
			this.SuspendLayout();
			// 
			// columnExecutorToAsString
			// 
			this.columnExecutorToAsString.Caption = Resources.ProductionOrderGridPerformer;
			this.columnExecutorToAsString.FieldName = "ExecutorToAsString";
			this.columnExecutorToAsString.Name = "columnExecutorToAsString";
			this.columnExecutorToAsString.OptionsColumn.AllowEdit = false;
			resources.ApplyResources(this.columnExecutorToAsString, "columnExecutorToAsString");
			// 
			// columnOrderBlank
			// 
			this.columnOrderBlank.Caption = Resources.ProductionOrderGridOrderBlank;
			this.columnOrderBlank.FieldName = "OrderBlankName";
			this.columnOrderBlank.Name = "columnOrderBlank";
			this.columnOrderBlank.OptionsColumn.AllowEdit = false;
			this.columnOrderBlank.UnboundType = DevExpress.Data.UnboundColumnType.String;
			resources.ApplyResources(this.columnOrderBlank, "columnOrderBlank");
			// 
			// columnReadyForShipment
			// 
			this.columnReadyForShipment.BoundedDataId = null;
			resources.ApplyResources(this.columnReadyForShipment, "columnReadyForShipment");
			this.columnReadyForShipment.FieldName = "ReadyForShipment";
			this.columnReadyForShipment.Name = "columnReadyForShipment";
			this.columnReadyForShipment.OptionsColumn.AllowEdit = false;
			this.columnReadyForShipment.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
			// 
			// columnShipped
			// 
			this.columnShipped.BoundedDataId = null;
			resources.ApplyResources(this.columnShipped, "columnShipped");
			this.columnShipped.FieldName = "Shipped";
			this.columnShipped.Name = "columnShipped";
			this.columnShipped.OptionsColumn.AllowEdit = false;
			this.columnShipped.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
			// 
			// columnReceived
			// 
			this.columnReceived.BoundedDataId = null;
			resources.ApplyResources(this.columnReceived, "columnReceived");
			this.columnReceived.FieldName = "Received";
			this.columnReceived.Name = "columnReceived";
			this.columnReceived.OptionsColumn.AllowEdit = false;
			this.columnReceived.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
			// 
			// ProductionOrderGrid
			// 
			this.Name = "ProductionOrderGrid";
			((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
			this.splitContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.popupMenuOperations)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
