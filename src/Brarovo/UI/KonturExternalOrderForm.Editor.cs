/*
 * Backs the editor of an EDI order document. It checks the header fields, copies the grid rows
 * into an EdiOrderDocument on save, reloads the saved document afterwards, and recalculates
 * product, price and amount fields as grid cells, the buyer or the supplier change. recordList
 * holds the grid rows and is the state shared by the balance lookup, saving, replenishment, cell
 * drawing and clipboard handlers. Store balances are fetched once per distinct product and written
 * back into each row. Excel export calls BeginUpdate before exporting and EndUpdate after it, and
 * shows the confirmed columns only for the time in between.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using Brarovo.Common.Controls;
using Brarovo.Common.Extensions;
using Brarovo.Data;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Common.DocumentMarking;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.Common.Helpers;
using Brarovo.Framework.Common;
using Brarovo.Common.Common.PriceLists;
using Brarovo.Common.UI;
using Brarovo.UI.DocumentManager;
using Brarovo.UI.DocumentManager.Tabs;
using Brarovo.UI.Printing;
using Brarovo.UI.Production;
using Container = Brarovo.Data.Container;
using Brarovo.UI.Validation;
using Brarovo.UI.Validation.Production;
using Brarovo.Framework.Common.Collections;
using Brarovo.Framework.Data;

namespace Brarovo.UI
{
	public partial class KonturExternalOrderForm : BaseDocumentEditor, IReplenishmentable, IReplenishmentableDocument
	{
		#region Остатки

		/// <summary>
		/// Обновление колонки остатков на складе
		/// </summary>
		private void UpdateStoreBalances()
		{
			// проверка прав на просмотр остатков
			if (!Permission.CAN_VIEW_STORE_REST.IsAllowedForCurrentUser)
			{
				// Without the permission the balance column keeps whatever values it already has;
				// it is not cleared.
				return;
			}

			// With no store chosen the balances are cleared instead of calling the service.
			if (Store == null)
			{
				ResetStoreBalances();
				return;
			}

			// Each product is requested once, even when several rows share it.
			List<Product> products = recordList.Select(item => item.Product).Distinct().ToList();
			AsyncCallHelper<StoreBalance> call = new AsyncCallHelper<StoreBalance>();
			// When the call reports failure, every balance is reset so values from an earlier
			// store are not left on screen.
			if (!call.Call(ServiceClientFactory.StoreService.GetStoreProductsBalance(DateIncoming, Store, products)))
			{
				ResetStoreBalances();
				return;
			}
			StoreBalance storeBalance = call.Value;
			foreach (var record in recordList)
			{
				if (record.Product == null)
				{
					record.StoreBalance = null;
					continue;
				}
				decimal amount;
				// A product missing from the returned Amounts map gets null, which is kept apart
				// from a real zero balance.
				record.StoreBalance = storeBalance.Amounts.TryGetValue(record.Product, out amount) ? amount : (decimal?)null;
			}
			// The values are written straight into the row objects, so the grid must be told to
			// redraw.
			gridOrder.RefreshDataSource();
		}

		/// <summary>
		/// Сбрасывает остатки по всем товарам
		/// </summary>
		private void ResetStoreBalances()
		{
			// Every row, including the trailing empty row, loses its balance.
			recordList.ForEach(item =>
			{
				item.StoreBalance = null;
			});
			gridOrder.RefreshDataSource();
		}

		#endregion

		protected override BaseEdit DocumentNumberEdit
		{
			get { return textEditDocumentNumber; }
		}

		protected override string DocumentManagerTabId
		{
			get { return OrderTab.Id; }
		}

		protected override bool ValidateControlData()
		{
			// The checks run in order and stop at the first failure; for a missing buyer or
			// supplier the matching lookup is focused and its popup opened.
			if (StoreBuyer == null)
			{
				GuiUtil.ShowErrorMessage(this, Resources.ExternalOrderControlMustSelectBuyer);
				completionStoreBuyer.Focus();
				completionStoreBuyer.ShowPopup();
				return false;
			}

			// The closing-period check needs the buyer's department, so it can only run after the
			// buyer is known to be set.
			if (!ClosePeriodUtil.AssertDate(dateEditDate, StoreBuyer.DepartmentEntity))
			{
				return false;
			}

			if (Supplier == null)
			{
				GuiUtil.ShowErrorMessage(this, Resources.ExternalOrderControlMustSelectSeller);

				completionSupplier.Focus();
				completionSupplier.ShowPopup();
				return false;
			}

			// The trailing empty row may lack a product; any other row without one blocks saving.
			if (recordList.Any(record => record.Product == null && !record.IsEmptyRecord))
			{
				GuiUtil.ShowErrorMessage(this, Resources.ExternalOrderControlMustFillAllProducts);
				return false;
			}

			// The last word goes to DocumentHelper.CheckIfProcess, given the processed flag and
			// the grid columns it inspects.
			return DocumentHelper.CheckIfProcess(
				this,
				checkEditProcessed,
				columnAmountInMeasureUnit,
				gridOrder,
				columnProduct,
				confirmableDocumentDateContainer);
		}

		protected override AbstractDocument CreateNewDocument(Guid documentId)
		{
			return new EdiOrderDocument { Id = documentId };
		}

		protected override void FillDocument(AbstractDocument document)
		{
			EdiOrderDocument doc = (EdiOrderDocument)document;

			doc.DocumentNumber = DocumentNumberStr;
			doc.DateIncoming = DateIncoming;
			doc.DeliveryDate = DateDelivery;
			doc.Store = StoreBuyer;

			doc.Seller = Supplier;
			// Supplier is dereferenced here, and ValidateControlData rejects a null supplier. A
			// supplier without an EDI system falls back to the default one.
			doc.EdiSystem = Supplier.EdiSystem ?? GetDefaultEdiSystem();
			doc.Comment = Comment;
			doc.Payer = comboBoxPayer.EditValue as JurPerson;

			// Empty rows are dropped. The remaining rows are the same objects shown in the grid,
			// so the zero defaults below also change the rows on screen.
			List<EdiOrderItem> items = recordList.Where(record => !record.IsEmptyRecord).ToList();
			foreach (var item in items)
			{
				item.Price = item.Price ?? 0;
				item.Sum = item.Sum ?? 0;
				item.PriceWithVAT = item.PriceWithVAT ?? 0;
				item.SumWithVAT = item.SumWithVAT ?? 0;
				item.EdiOrder = doc;
				// Example: Amount 3 with OnePlaceAmount 12 gives AmountInPrimaryUnits 36.
				item.AmountInPrimaryUnits = item.Amount * item.OnePlaceAmount;
			}
			// The item list is replaced rather than appended to, so saving the same document again
			// does not duplicate its lines.
			doc.Items.Clear();
			doc.Items.AddRange(items);

			doc.Status = checkEditProcessed.Checked ? DocumentStatus.PROCESSED : DocumentStatus.NEW;
		}

		protected override void OnAfterSave(bool saved, bool closeAfter, AbstractDocument document)
		{
			// After a successful save the document is read back from the server, so the form holds
			// the stored version. If that read fails, the form quietly keeps its previous
			// document.
			if (!saved)
			{
				return;
			}
			AsyncCallHelper<AbstractDocument> helper = new AsyncCallHelper<AbstractDocument>();
			if (!helper.Call(ServiceClientFactory.DocumentService.GetDocument(DocumentType.EDI_ORDER, document.Id)))
			{
				return;
			}
			OrderDocument = (EdiOrderDocument)helper.Value;

			// When the form is about to close, the status and form refresh are skipped.
			if (!closeAfter)
			{
				UpdateDocumentStatus(OrderDocument);
				PrepareFormAndFlagsWhenChange(false);
				OnDocumentSetup();
			}
		}

		protected override List<DepartmentEntity> GetDepartments()
		{
			List<DepartmentEntity> departments = new List<DepartmentEntity>();
			if (OrderDocument == null)
			{
				// A new, unsaved document yields an empty list; otherwise only the buyer store's
				// department is returned.
				return departments;
			}
			departments.Add(OrderDocument.Store.GetDepartmentEntity());

			return departments;
		}

		protected override void ApplyOpenMode()
		{
			// Each control is ANDed with CanEdit, so this step can only disable controls. A
			// control that is already disabled stays disabled.
			textEditDocumentNumber.Enabled = textEditDocumentNumber.Enabled && CanEdit;
			dateEditDate.Enabled = dateEditDate.Enabled && CanEdit;
			completionStoreBuyer.Enabled = completionStoreBuyer.Enabled && CanEdit;
			completionSupplier.Enabled = completionSupplier.Enabled && CanEdit;
			memoExEditComment.Enabled = memoExEditComment.Enabled && CanEdit;
			dateEditDeliveryDate.Enabled = dateEditDeliveryDate.Enabled && CanEdit;
			checkEditProcessed.Enabled = checkEditProcessed.Enabled && CanEdit;
			comboBoxPayer.Enabled = comboBoxPayer.Enabled && CanEdit;
			gridView.OptionsBehavior.Editable = gridView.OptionsBehavior.Editable && CanEdit;
		}

		/// <summary>
		/// Проверка можно ли закрыть данную форму
		/// </summary>
		/// <returns>True - если форму можно закрыть</returns>
		public override bool CheckForClose()
		{
			bool canClose = base.CheckForClose();
			if (canClose)
			{
				// Если активная вкладка не равна текущей (т.е. вкладка была закрыта по нажатию крестика в документ менеджере), то пытаемся найти её и перевести на нее фокус
				if (TabManager.INSTANCE.GetCurrentTabId() != null && TabManager.INSTANCE.GetCurrentTabId() != DocumentManagerTabId)
				{
					UserControl tabControl = TabManager.INSTANCE.GetControlById(DocumentManagerTabId);
					if (tabControl != null)
						TabManager.INSTANCE.AddOrSelectPage(tabControl, string.Empty, DocumentManagerTabId);
				}
			}

			return canClose;
		}

        #region Intergration into Replenishment computation

        public IReplenishmentableDocument GetExistingReplenishmentableDocument()
        {
            // The open form itself serves as the existing document for the replenishment
            // calculation.
            return this;
        }

        public IReplenishmentableDocument CreateNewReplenishmentableDocument()
        {
            return CreateNewDocumentInTab();
        }

        /// <summary>
        /// Gets a dictionary where it's key is a product and value is containers of this product on the form.
        /// </summary>
        public IDictionary<Product, IEnumerable<Container>> GetProductContainers()
        {
            // The empty row and rows without a container are skipped. A product entered on several
            // rows maps to the containers of all those rows.
            return recordList
                .Where(item => !item.IsEmptyRecord && item.Container != null)
                .GroupBy(item => item.Product)
                .ToDictionary(group => group.Key, group => group.Select(item => item.Container));
        }

        public void InitReplenishmentCalculationParams(StoreReplenishmentsDialogModel model)
        {
            // This is a deferred query over recordList, so it reflects the rows present when the
            // model enumerates it, not when it is assigned.
            model.SelectedProducts = recordList.Select(record => record.Product).Where(product => product != null);
            Store selectedStore = (Store)completionStoreBuyer.EditValue;
            // An unset buyer gives an empty store sequence rather than null.
            model.SelectedStores = selectedStore == null ? Enumerable.Empty<Store>() : new List<Store>{selectedStore};
            model.Supplier = (User) completionSupplier.EditValue;
        }

        public void PostProcessCalculationParams(StoreReplenishmentsDialogModel model)
        {
        }

        #endregion

        #region методы обработки событий

        #region Grid

		/// <summary>
		/// Обработчик события изменения значения в колонке
		/// </summary>
		private void gridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			// The focused row is used, not the row identified by e.RowHandle.
			var record = gridView.GetFocusedRow<EdiOrderItem>();
			if (record == null)
			{
				return;
			}

			var column = e.Column;
			// A new product clears the container and accepts any price item as the supplier
			// product. The dependent fields are set next, and the price is looked up last.
			if (column == columnProduct || column == columnProductCode)
			{
				record.Container = null;
				record.UpdateSupplierProduct(supplierPrice, priceItem => true);
				SetProductDependentFields(record, true);
				record.UpdatePriceByPriceList(supplierPrice, independentPrice);
			}

			if (column == columnSupplierProduct || column == columnSupplierProductCode)
			{
				// The reverse direction: the chosen supplier product determines the own product.
				record.SetProductBySupplierProduct(supplierPrice);
				SetProductDependentFields(record, true);
				record.UpdatePriceByPriceList(supplierPrice, independentPrice);
			}

			if (column == columnMeasureUnit)
			{
				// Both price variants are recalculated, selected by the true and false arguments,
				// before amounts and sums are recomputed for the new unit.
				record.RecalculatePriceEdi(true);
				record.RecalculatePriceEdi(false);
				record.RecalculateAmountAndSum();
			}

			if (column == columnPackageType)
			{
				// Only price items for the row's current container are accepted as the supplier
				// product.
				record.UpdateSupplierProduct(supplierPrice, priceItem => priceItem.ContainerId == record.Container.Id);
				record.UpdatePriceByPriceList(supplierPrice, independentPrice);
			}

			OnChanged();

			// Автоматически добавляем новую строчку при заполнении
			if (e.RowHandle + 1 == gridView.RowCount)
			{
				AddEmptyRow();
			}
		}

		#endregion

		#region Control panel

		private void buttonsPanelControl_ClickSave(object sender, EventArgs e)
		{
			Save(false);
		}

		private void buttonsPanelControl_ClickSaveAndClose(object sender, EventArgs e)
		{
			Save(true);
		}

		private void buttonsPanelControl_ClickExitWithoutSave(object sender, EventArgs e)
		{
			// The tab is closed without calling Save.
			TabManager.INSTANCE.DeleteCurrentTab();
		}

		#endregion

		#region Completion stores

		private void completionStoreBuyer_EditValueChanged(object sender, EventArgs e)
		{
			// сбрасываем поставщика, если покупатель больше не видит его склад
			if (!UserHelper.IsVisibleForStore(Supplier, Store))
			{
				Supplier = null;
			}
			OnChanged();
		}

		#endregion

		#region Editors
		private void OnEditorsValueChanged(object sender, EventArgs e)
		{
			OnChanged();
		}

		/// <summary>
		/// Изменение поставщика
		/// </summary>
		private void OnSupplierChanged(object sender, EventArgs e)
		{
			// Обновить информацию о поставщиках
			recordList.ForEach(record =>
				{
					record.Supplier = Supplier;
				}
			);

			// Обновить данные о контейнерах
			recordList.Where(record => !record.IsEmptyRecord).ForEach(record =>
				{
					record.UpdateEdiAmountUnitByContainer();
					record.RecalculateAmountAndSum();
				}
			);

			gridView.RefreshData();
			// The measure unit column is editable only when the supplier uses the Kontur EDI
			// system.
			columnMeasureUnit.OptionsColumn.AllowEdit = EdiSystem.IsKontur(Supplier);

			// Обновить прайс-лист 
			UpdatePriceList(true);

			OnChanged();
		}

		/// <summary>
		/// Обработчик изменения флагов проведенности и печатной формы
		/// </summary>
		private void OnRecordValueChanged(object sender, EventArgs e)
		{
			// Commits the value in the active cell editor to the row at once, instead of waiting
			// for the cell to lose focus.
			gridView.PostEditor();
		}

		private void gridView_FocusedDataRecordChanged(object sender, FocusedDataRecordChangedEventArgs e)
		{
			CurrentRowChanged();
		}

		#endregion

		#region Buttons panel

		private void buttonsPanelControl_ClickRefresh(object sender, EventArgs e)
		{
			// обновление документа доступно для сохраненных документов
			if (OrderDocument != null
                && (!IsChanged
                || GuiUtil.ShowConfirmationDialog(this, Resources.RefreshConfirmationDialogQuestion, Resources.RefreshConfirmButton) == DialogResult.Yes))
			{
				var updatedDocument = UpdateDocument(OrderDocument.Id);
				SetData(updatedDocument);
			}
		}

		#endregion

		#endregion

		#region Custom Draw for Grid
		private void gridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
		{
			// The checks below run in priority order, and most of them return after setting a
			// highlight, so a cell gets at most one background marking.
			EdiOrderItem record = gridView.GetRow(e.RowHandle) as EdiOrderItem;
			if (record == null || record.IsEmptyRecord)
			{
				return;
			}

			e.StrikeOutIf(e.NeedStrikeOut(record.Product) || e.NeedStrikeOut(record.Container, columnPackageType));

			if (IsEditable)
			{
				//Отмечаем ячейки, которые должны быть введены
				bool columnIsAmountForOrderAndItEqualsZero = ((e.Column == columnOrderedAmount) || (e.Column == columnOrderedAmountInPacking)) &&
				                                             (record.OrderedAmountInInternalMeasureUnit == 0);
				bool columnIsAmountForSupplierAndItEqualsZero = (e.Column == columnAmountInMeasureUnit) && (record.Amount == 0);

				bool columnIsProductAndProductWasNotSelected = (e.Column == columnProduct) && (!record.IsEmptyRecord) && (record.Product == null) && ((e.RowHandle != gridView.FocusedRowHandle) || (!Equals(e.Column, gridView.FocusedColumn)));

				if (columnIsAmountForOrderAndItEqualsZero || columnIsAmountForSupplierAndItEqualsZero)
				{
					e.Appearance.ForeColor = colorExclamationText;
				}
				else if(columnIsProductAndProductWasNotSelected)
				{
					e.Appearance.BackColor = colorExclamationBackColor;
					e.Appearance.ForeColor = colorWatermarkText;
					e.Appearance.Font = watermarkFont;
					e.DisplayText = Brarovo.Common.Properties.Resources.RequiredEnterProductMessage;
				}
			}

			// Подсвечиваем только ячейку
			if (e.Column == columnPackageType && record.IsContainerCapacityIncorrect)
			{
				e.Appearance.BackColor = colorExclamationBackColor;
				return;
			}

			if ((e.Column == columnSupplierProductCode) || (e.Column == columnSupplierProduct) || (e.Column == columnPackageType))
			{
				// Price-list validation runs each time one of these three cells is drawn.
				if (ValidateByPriceList(record).ValidationResultType != ValidationResultType.Valid)
				{
					e.Appearance.BackColor = colorExclamationBackColor;
					return;
				}	
			}

			// Не проведенный документ не содержит результатов проверки, ни данных из приема (служебный документ не подсвечивается)
			if ((OrderDocument == null) || ((record.Status == EdiOrderItemStatus.CONFIRMED_BY_GR_BUYER) || (record.Status == EdiOrderItemStatus.CONFIRMED_BY_GR_SELLER)))
			{
				return;
			}
			// В данном случае полностью подсвечиваем всю строчку
			if (record.Status == EdiOrderItemStatus.CANCELED)
			{
				e.Appearance.BackColor = colorExclamationBackColor;
				return;
			}
			// Amount, price and unit cells are marked only when the row records a difference for
			// that group of fields.
			bool amountColumnIsDifferent = (amountFieldNames.Contains(e.Column.FieldName)) && record.IsDifferentAmount;
			bool priceColumnIsDifferent = (costFieldNames.Contains(e.Column.FieldName)) && record.IsDifferentPrice;
			bool unitColumnIsDifferent = (e.Column == columnMeasureUnit) && record.IsDifferentMeasureUnit;
			if (amountColumnIsDifferent || priceColumnIsDifferent || unitColumnIsDifferent)
			{
				e.Appearance.BackColor = colorExclamationBackColor;
			}
		}

		#endregion

		#region Можно ли редактировать данные записи
		private void gridView_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
		{
			string columnName = gridView.FocusedColumn.FieldName;
			EdiOrderItem record = gridView.GetFocusedRow<EdiOrderItem>();
			// The empty new row cannot edit fields in notEditableFieldForNewRecord. The supplier
			// product columns stay locked while no supplier is chosen.
			if (notEditableFieldForNewRecord.Contains(columnName) && record.IsEmptyRecord)
			{
				e.Cancel = true;
				return;
			}
			if (columnName == columnSupplierProductCode.FieldName || columnName == columnSupplierProduct.FieldName)
			{
				if (Supplier == null)
				{
					e.Cancel = true;
				}
			}
		}
		#endregion

		private void completionSupplierProduct_EditValueChanged(object sender, EventArgs e)
		{
			gridView.PostEditor();
		}

		#region Экспорт в Excel
		private void excelExportControl_BeforeExport()
		{
			// Must be balanced by EndUpdate in excelExportControl_AfterExport.
			gridView.BeginUpdate();

			if (additionalItems.Any())
			{
				excelExportControl.AdditionalDataSources = gridViewAdditionalItems.AsSequence();
			}

			excelExportControl.HeaderDetails = new[]
			{
				string.Format("{0} {1}", labelDocumentNumber.Text, textEditDocumentNumber.Text),
				string.Format("{0} {1}", labelDate.Text, dateEditDate.Text),
				string.Format("{0} {1}", labelStoreBuyer.Text, completionStoreBuyer.Text),
				string.Format("{0} {1}", labelContractor.Text, completionSupplier.Text),

				string.Format("{0} {1}", labelDeliveryDate.Text, dateEditDeliveryDate.Text),
				string.Format("{0} {1}", labelPayer.Text, comboBoxPayer.Text)
			};
			// The confirmed columns are exported whatever mode the form is in.
			gridBandConfirmedAmount.Visible
                = gridBandConfirmedPrice.Visible
                = columnConfirmedAmount.Visible
                = columnConfirmedPrice.Visible
                = columnConfirmedSum.Visible
                = columnConfirmedAmountInPacking.Visible
                = true;
		}

		private void excelExportControl_AfterExport()
		{
			// Once export is done, the confirmed columns stay visible only when the form is
			// read-only.
			gridBandConfirmedAmount.Visible
                = gridBandConfirmedPrice.Visible
                = columnConfirmedAmount.Visible
                = columnConfirmedPrice.Visible
                = columnConfirmedSum.Visible
                = columnConfirmedAmountInPacking.Visible
                = !IsEditable;
			gridView.EndUpdate();
		}
		#endregion

		#region Копирование строк

		// Событие производится после копирования в буфер обмена в новый документ
		private void Clipboard_AfterCopyToClipBoard(BrarovoGridClipboard.BrarovoClipboardOperationDataInfo e)
		{
			// В новый документ
			if (e.OperationType == BrarovoGridClipboard.BrarovoClipboardOperationType.COPY_TO_NEW_DOCUMENT)
			{
				// Copied rows are renumbered, and the form is marked changed so the new document
				// counts as unsaved.
				UpdateItemsNumeration();
				gridView.RefreshData();
				OnChanged();
			}
		}

		// Событие производится до вставки записи из буфера обмена
		private void Clipboard_BeforePasteRecord(BrarovoGridClipboard.BrarovoClipboardOperationInfo e)
		{
			EdiOrderItem record = e.Item as EdiOrderItem;
			if (record == null)
			{
				e.Cancel = true;
				return;
			}

			// Проверяем, что запись, у которой был скопирован поставщик, есть в текущем прайс-листе. Если записи нет в прайс-листе, то очищаем поставщика
			if (supplierPrice != null && supplierPrice.AllNotDeletedItems().Any(item =>
					Equals(item.NativeProduct, record.Product) && Equals(item.SupplierProduct, record.SupplierProduct) &&
					Equals(item.Container, record.Container)))
			{
				return;
			}
			record.SupplierProduct = null;
		}

		// Событие производится после вставки записей из буфера обмена в форму
		private void Clipboard_AfterPasteFromClipBoard(BrarovoGridClipboard.BrarovoClipboardOperationDataInfo e)
		{
			// Запоняем EdiAmountUnit, если контейнер задан
			recordList.ForEach(record =>
				{
					if (!record.IsEmptyRecord && record.EdiAmountUnit == null)
					{
						record.UpdateEdiAmountUnitByContainer();
					}
				}
			);
			// Расчитываем сумму и кол-во если есть, по новым полям
			foreach (int index in e.DataIndexes)
			{
				recordList[index].RecalculateAmountAndSum();
			}

			UpdateItemsNumeration();
			gridView.RefreshData();
			OnChanged();
		}

		#endregion
	}
}
