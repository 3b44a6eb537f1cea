using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Common.Ui;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.Common;
using Brarovo.UI.Common.ControlExtentions;
using Brarovo.UI.Common.Controls.BrarovoUser;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.DocumentManager.GroupProcessing;
using Brarovo.UI.Production;
using DevExpress.XtraEditors;
using Resources = Brarovo.UI.Production.Resources;

namespace Brarovo.UI
// ReSharper disable MemberCanBePrivate.Global
{
	/// <summary>
	/// Хелпер для редактирования/создания/удаления заказов производства.
	/// </summary>
	public static class ProductionOrderHelper
	{
		/// <summary>
		/// Диспатчит заказ производства, создаёт приходную и расходную накладные на основе заказа производства.
		/// </summary>
		/// <param name="documentId">
		/// Идентификатор документа с типом PRODUCTION_ORDER.
		/// </param>
		/// <returns><c>true</c>, если диспатч прошёл успешно, иначе <c>false</c>.</returns>
		public static bool DispatchProductionOrder(Guid documentId)
		{
			// запрашиваем у сервера. Может быть несколько вариаций результата:
			// 1) список с элементами - диспатч прошёл успешно, открываем созданные документы
			// 2) список пустой - документы не созданы, показываем сообщение об этом
			// 3) null - не удалось выполнить метод на сервере. В таком случае показываем ошибку запроса к серверу
			if(!CheckLinkedDocumentsForShipment(documentId.AsSequence()))
			{
				return false;
			}

			// The server call is made only after linked shipment documents have been cleared or
			// confirmed for deletion; declining the dialog aborts here.
			var asyncCallHelper = new AsyncCallHelper<List<AbstractDocument>>();
			var call = ServiceClientFactory.ProductionService.CreateDocumentsByProductionOrder(documentId);
			if(!asyncCallHelper.Call(call))
			{
				return false;
			}

			var result = asyncCallHelper.Value;

			// 3)
			if(result == null)
			{
				GuiUtil.ShowMessageBox(MainFormInstance.MainForm, Resources.ProductionOrderHelperServerRequestError, Resources.ErrorMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			// 2)
			if(result.Count == 0)
			{
				GuiUtil.ShowMessageBox(MainFormInstance.MainForm,
					string.Format(Resources.ProductionOrderHelperFailedToCreateInternalTransfers, Environment.NewLine),
					Resources.ErrorMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				// An empty result still returns true. Only a failed call or a null result counts
				// as failure.
				return true;
			}

			// 1)
			foreach (var document in result)
			{
				// Every created document is opened, one tab or window each, in server order.
				StoreCommonInstance.INSTANCE.OpenDocument(document);
			}

			return true;
		}

		/// <summary>
		/// Проверка возможности создания документов отгрузки по заказам на производство.
		/// Если есть документы отгрузки, которые возможно править, позволяет удалить их
		/// Удаляет также связанные с отгрузкой входящие накладные, введённые для передачи в производство
		/// </summary>
		/// <param name="productionOrderDocumentIds">Идентификаторы заказов на производство</param>
		/// <returns>Можно ли создавать документы отгрузки</returns>
		public static bool CheckLinkedDocumentsForShipment(IEnumerable<Guid> productionOrderDocumentIds)
		{
			var canCreate = false;

			// Passing true counts the linked incoming invoices too, so they affect both the total
			// and the edit-permission check below.
			var documents = GetLinkedDocumentsByProductionOrderIds(productionOrderDocumentIds.ToList(), true);
			var processedDocuments = documents.Where(d => d.Status == DocumentStatus.PROCESSED);

			var total = documents.Count();

			if(total == 0)
			{
				canCreate = true;
			}
			else
			{
				var totalProcessed = processedDocuments.Count();
				// A single document the user may not edit blocks the whole operation. Only an
				// error is shown, and canCreate stays false.
				if(!documents.All(d => d.IsEditAllowedForCurrentUser()))
				{
					GuiUtil.ShowErrorMessage(MainFormInstance.MainForm,
						string.Format(totalProcessed > 0 ?
							Resources.ProcessedShipmentDocumentsAlreadyExistError :
							Resources.NotProcessedShipmentDocumentsAlreadyExistError,
							Environment.NewLine, total, totalProcessed),
						Resources.ErrorMessageCaption);
				}
				else
				{
					// Format arguments are {0} the line break, {1} all linked documents and {2}
					// the processed ones. The wording and icon are stronger when processed
					// documents exist.
					var result = GuiUtil.ShowMessageBox(MainFormInstance.MainForm, string.Format(
						totalProcessed > 0 ?
							Resources.ProcessedShipmentDocumentsAlreadyExistWarning :
							Resources.NotProcessedShipmentDocumentsAlreadyExistWarning,
						Environment.NewLine, total, totalProcessed),
						Resources.ShipmentDocumentsDeletionConfirmCaption,
						new[] { DialogResult.Yes, DialogResult.Cancel },
						totalProcessed > 0 ? MessageBoxIcon.Warning : MessageBoxIcon.Question,
						DialogResult.Cancel,
						DialogResult.Cancel,
						new Dictionary<DialogResult, string>
						{
							{
								DialogResult.Yes,
								totalProcessed > 0 ?
									Resources.ShipmentDocumentsChoiceUnprocessAndDelete :
									Resources.ShipmentDocumentsChoiceDelete
							}
						});
					// Only an explicit Yes allows creation; any other answer leaves it false.
					canCreate = result == DialogResult.Yes;
				}
			}

			return canCreate;
		}

		/// <summary>
		/// Получение документов отгрузки для заказов на производство
		/// </summary>
		public static List<AbstractDocument> GetLinkedDocumentsByProductionOrderIds(
			IEnumerable<Guid> productionOrderDocumentIds, bool includeIncomingInvoices = false)
		{
			var docs = new List<AbstractDocument>();
			var asyncCallHelper = new AsyncCallHelper<List<AbstractDocument>>();
			var call = ServiceClientFactory.ProductionService.GetLinkedDocumentsByProductionOrders(productionOrderDocumentIds.ToList());
			// If this call fails the list stays empty, and callers see no linked documents.
			if(asyncCallHelper.Call(call))
			{
				var result = asyncCallHelper.Value;
				docs.AddRange(result);

				if(!includeIncomingInvoices)
				{
					return docs;
				}

				// Only outgoing invoices carry an internal incoming invoice id. Other document
				// types and missing ids are dropped.
				var idsOfIncIn = result
					.Select(d => (d as OutgoingInvoice)?.InternalIncomingInvoiceId)
					.Where(id => id.HasValue)
					.Select(id => id.Value)
					.ToList();

				var asyncCallHelperForIncomingInvoices = new AsyncCallHelper<List<AbstractDocument>>();
				var callForIncomingInvoices = ServiceClientFactory.DocumentService.GetDocuments(DocumentType.INCOMING_INVOICE, idsOfIncIn);
				// If this second call fails, the shipment documents already collected are still
				// returned.
				if(asyncCallHelperForIncomingInvoices.Call(callForIncomingInvoices))
				{
					docs.AddRange(asyncCallHelperForIncomingInvoices.Value);
				}
			}

			return docs;
		}

		/// <summary>
		/// Создание заказа на производство
		/// </summary>
		/// <param name="department">Подразделение</param>
		/// <param name="BlankUpdatedOut">Делегат, который будет ВЫЗВАН -ПОСЛЕ- того, как на форму бланка заказа придут обновления бланка от сервера</param>
		public static void CreateBlank(DepartmentEntity department, ProductionOrderBlankForm.UpdateBlank BlankUpdatedOut)
		{
			// With no department, no form is opened.
			if(department == null)
			{
				return;
			}

			var title = Resources.ProductionOrderHelperNewOrderFormFor + department;
			var tag = title;
			var form = new ProductionOrderBlankForm(department);
			if(BlankUpdatedOut != null)
			{
				// The handler runs after the form has received blank updates from the server.
				form.OnUpdateBlank += BlankUpdatedOut;
			}
			form.Dock = DockStyle.Fill;
			TabManager.INSTANCE.AddOrSelectPage(form, title, tag, ControlExtensions.CheckForClose, (int) DocTypeImageIndex.INVENTORY);
		}

		/// <summary>
		/// Возвращает список подразделений для которых стоит данное право
		/// </summary>
		public static List<DepartmentEntity> GetDepartmentList(Permission permission)
		{
			var departments = new List<DepartmentEntity>();
			// A null or granted permission gives all non-deleted departments. Otherwise only
			// departments where the user is responsible for a store are used.
			if(permission != null && !permission.IsAllowedForCurrentUser)
			{
				//проверить ответственные ли мы уже в этом праве
				if(ServerSession.CurrentSession.GetCurrentUser().HasPermissionWhereResponsible(permission))
				{
					//все подразделения у которых склад в иерархии ответственный
					foreach (var dep in MultiDepartments.Instance.WorkingDepartments)
					{
						var t = dep.GetDepartmentStoresByHierarchy();
						foreach (var st in t)
						{
							bool resp = false;
							foreach (var respUser in st.ResponsibleUsers)
							{
								if (respUser.Id == ServerSession.CurrentSession.GetCurrentUser().Id)
								{
									resp = true;
									break;
								}
							}
							if (resp)
							{
								departments.Add(dep);
								// Stop at the first matching store so each department is added at
								// most once.
								break;
							}
						}
					}
				}
				else //если вообще не ответственный
				{
					// Returns the empty list directly, skipping the store filter.
					return departments;
				}
			}
			else
			{
				departments.AddRange(MultiDepartments.Instance.NotDeletedDepartments);
			}
			// Departments without stores are removed in both branches.
			departments.RemoveAll(dep => !dep.HasStores());
			return departments;
		}

		/// <summary>
		/// Проверяет доступен ли склад для использования в форме ответственного
		/// </summary>
		/// <param name="storeChecked">Склад для проверки</param>
		/// <param name="permission">Разрешение</param>
		public static bool CheckStoreEnabled(Store storeChecked, Permission permission)
		{
			// A responsible user is limited to their own stores filtered by the permission,
			// whatever IsAllowedForCurrentUser says.
			if (ServerSession.CurrentSession.GetCurrentUser().HasPermissionWhereResponsible(permission))
			{
				return StoreHelper.FilterStores(StoreHelper.GetOwnedStores(), permission)
					.Any(store => storeChecked.Id == store.Id);
			}
			// A null permission disables the store.
			return permission != null && permission.IsAllowedForCurrentUser;
		}

		/// <summary>
		/// Заполняет выделенные компонент выбора подразделений
		/// </summary>
		/// <param name="setIndex">Нужно ли выделить, если selExecutor == null - выполняется операция ComboBoxEdit.SelectedIndex = 0 - первый объект в списке, иначе проверяется за наличие и выборка</param>
		/// <param name="withAll">Добавить ли в список объект Все подразделения (ALL_DEPARTMENT_ENTITIES)</param>
		public static void SetComboExecutor(
			ProductionOrderParty selExecutor,
			IEnumerable<ProductionOrderParty> executors,
			ComboBoxEdit comboDepartments,
			bool setIndex,
			bool withAll
			)
		{
			//Удаляем все из спистка
			comboDepartments.Properties.Items.Clear();
			// Формирования списка подразделений
			if (withAll)
			{
				comboDepartments.Properties.Items.Add(DepartmentEntity.ALL_DEPARTMENT_ENTITIES);
			}
			// With withAll, the "all departments" entry comes first, so SelectedIndex = 0 picks
			// it.
			comboDepartments.Properties.Items.AddRange(executors.Cast<object>().ToArray());
			if (!setIndex)
			{
				return;
			}
			if (selExecutor != null)
			{
				//Выделяем подразделение из формы
				comboDepartments.SelectedItem = selExecutor;
			}
			else
			{
				//Выделяем первое всегда
				comboDepartments.SelectedIndex = 0;
			}
		}

		public static bool IsLimitExceeded(this OrderTimeLimit orderTimeLimit, DateTime orderDate)
		{
			// Users allowed to access overdue orders are never limited, and a null limit means no
			// limit.
			if(Permission.CAN_ACCESS_OVERDUE_ORDERS.IsAllowedForCurrentUser || orderTimeLimit == null)
				return false;

			var currentTime = DateTime.Now;
			// The deadline is Days days before the order date, at Time's time of day; null Days is
			// 0 and null Time is midnight. Days = 2 and Time = 18:00 give 18:00 two calendar days
			// before the order date.
			var orderTime = orderDate.Date.AddDays(-orderTimeLimit.Days ?? 0) + (orderTimeLimit.Time ?? new DateTime()).TimeOfDay;

			return currentTime > orderTime;
		}
	}

	class ProductionOrderProcessabilityChecker : DefaultProcessabilityChecker<AbstractDocumentListRecord>
	{
		public override bool IsRecordProcessable(AbstractDocumentListRecord record)
		{
			if (record == null)
				throw new ArgumentNullException(nameof(record));

			var productionRecord = record as ProductionListRecord;
			if (!(record is ProductionListRecord))
				throw new ArgumentException("record must be of type ProductionListRecord");

			// A record without a date is checked against DateTime.MinValue.
			return !ProductionOrderHelper.IsLimitExceeded(productionRecord.OrderEndTime, record.Date ?? DateTime.MinValue);
		}

		protected override String GetUnprocessedRecordErrorMessage(AbstractDocumentListRecord unprocessableRecord)
		{
			return Resources.ProductionOrderFormCanNotProcessDocumentForThisTime;
		}
	}
}
