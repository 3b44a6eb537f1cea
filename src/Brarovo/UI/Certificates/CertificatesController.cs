/*
 * Holds the certificate grid's model and the operations the editing UI applies to it.
 * InitializeData must run first, since it builds the model from every certificate the
 * EntityManager holds and the other members read that model. Edits and deletions only change
 * records in memory. SaveData validates all of them, sends the whole list in one synchronous
 * service call and then reloads the certificate cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;

namespace Brarovo.UI.Certificates
{
	internal class CertificatesController
	{
		private CertificatesGridModel model;

		public CertificatesGridModel CertificatesGridModel
		{
			get { return model; }
		}

		public void InitializeData()
		{
			model = new CertificatesGridModel();
			model.Records.Set(GetRecords());
		}

		private static IEnumerable<CertificateRecord> GetRecords()
		{
			var result = new List<CertificateRecord>();
			var certificates = EntityManager.INSTANCE.GetAll<Certificate>();
			foreach (var certificate in certificates)
			{
				var recordFromEntity = new CertificateRecord(certificate);
				result.Add(recordFromEntity);
			}
			return result;
		}

		/// <summary>
		/// Метод вызывается перед добавлением или обновлением записи в таблице.
		/// Представляет механизм для различных преобразований записи.
		/// </summary>
		public void SaveOrUpdateRecord(CertificateRecord record)
		{
			// по умолчанию, ничего не делает
		}

		/// <summary>
		/// Добавляет запись в таблицу.
		/// </summary>
		public void AddRecord(CertificateRecord record)
		{
			model.Records.Add(record);
		}

		/// <summary>
		/// Обновляет данные записи.
		/// </summary>
		public void UpdateRecord(Guid updatingRecordId, CertificateRecord update)
		{
			// First throws if no record has the given Id; the found record keeps its identity and
			// only takes over the edited values.
			var recordToUpdate = model.Records.First(r => r.Id == updatingRecordId);
			recordToUpdate.AssignProperties(update);
		}

		/// <summary>
		/// Помечает запись как удаленную.
		/// </summary>
		public void DeleteRecord(CertificateRecord record)
		{
			// This is a soft delete: the record stays in the list and is later saved with Deleted
			// set.
			record.IsDeleted = true;
		}

		/// <summary>
		/// Снимает признак удаленной записи.
		/// </summary>
		public void RestoreRecord(CertificateRecord record)
		{
			record.IsDeleted = false;
		}

		public bool SaveData()
		{
			// A single critical error on any record stops the save before anything is sent, and
			// false is returned.
			if (model.Records.Any(record => ValidateData(record).ErrorType == DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical))
				return false;
			// Deleted records are sent too, carrying their Deleted flag.
			ServiceClientFactory.EntitiesService.SaveCertificates(model.Records.Select(record => record.UpdateOrCreateCertificate()).ToList()).CallSync();
			EntityManager.INSTANCE.Reload<Certificate>();
			return true;
		}

		/// <summary>
		/// Метод вызывается при редактировании записи.
		/// </summary>
		/// <param name="record">Проверяемая запись.</param>
		public DevExpress.XtraEditors.DXErrorProvider.ErrorInfo ValidateData(CertificateRecord record)
		{
			return GetFirstError(record);
		}

		private static DevExpress.XtraEditors.DXErrorProvider.ErrorInfo GetFirstError<T>(
			T validatedObject) where T : DevExpress.XtraEditors.DXErrorProvider.IDXDataErrorInfo
		{
			// Reflection over T's public properties passes each property name to GetPropertyError
			// and stops at the first one that reports an error. So with Series and Number both
			// empty, only one error comes back. When there are no errors, the result has ErrorType
			// None.
			var properties = typeof(T).GetProperties();

			var resultErrorInfo = new DevExpress.XtraEditors.DXErrorProvider.ErrorInfo();
			resultErrorInfo.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.None;

			foreach (var property in properties)
			{
				validatedObject.GetPropertyError(property.Name, resultErrorInfo);

				if (resultErrorInfo.ErrorType != DevExpress.XtraEditors.DXErrorProvider.ErrorType.None)
					return resultErrorInfo;
			}

			return resultErrorInfo;
		}
	}
}
