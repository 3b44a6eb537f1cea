/*
 * Wraps one certificate as an editable grid row. The constructor copies an existing certificate's
 * fields into private fields, while a parameterless record gets a fresh Guid instead. Setters
 * raise PropertyChanged for binding, and GetPropertyError reports empty required text fields to
 * the DevExpress error provider. UpdateOrCreateCertificate writes the edited values back, either
 * onto the certificate the record was built from or onto a new one with the record's Id.
 */
using System;
using System.ComponentModel;
using Brarovo.Common.Extensions;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.UI.Production;

namespace Brarovo.UI.Certificates
{
	internal class CertificateRecord : INotifyPropertyChanged, DevExpress.XtraEditors.DXErrorProvider.IDXDataErrorInfo
	{
		/// <summary>
		/// Null for rows made with the parameterless constructor; this decides whether
		/// UpdateOrCreateCertificate edits an existing certificate or creates one.
		/// </summary>
		private readonly Certificate sourceCertificate;

		public CertificateRecord()
		{
			// A new row gets its identity up front, so Equals, GetHashCode and the Id of the
			// certificate created later are stable from the start.
			id = Guid.NewGuid();
		}

		public CertificateRecord(Certificate certificate)
		{
			sourceCertificate = certificate;
			id = certificate.Id;
			type = certificate.Type;
			date = certificate.Date.GetValueOrFakeDefault();
			series = certificate.NameLocal;
			number = certificate.Number;
			vetName = certificate.VetName;
			isDeleted = certificate.Deleted;
		}

		public Guid Id
		{
			get { return id; }
		}

		public bool Type
		{
			get { return type; }
			set
			{
				type = value;
				RaisePropertyChanged("Type");
			}
		}

		public DateTime Date
		{
			get { return date; }
			set
			{
				date = value;
				RaisePropertyChanged("Date");
			}
		}

		public string Series
		{
			get { return series; }
			set
			{
				series = value;
				RaisePropertyChanged("Series");
			}
		}

		public string Number
		{
			get { return number; }
			set
			{
				number = value;
				RaisePropertyChanged("Number");
			}
		}

		public string VetName
		{
			get { return vetName; }
			set
			{
				vetName = value;
				RaisePropertyChanged("VetName");
			}
		}

		public bool IsDeleted
		{
			get { return isDeleted; }
			set
			{
				isDeleted = value;
				RaisePropertyChanged("IsDeleted");
			}
		}

		/// <summary>
		/// Обновляет данные в исходном сертификате согласно данным строки таблицы. 
		/// Если исходного сертификата не существует, то создается новый связанный объект.
		/// </summary>
		public Certificate UpdateOrCreateCertificate()
		{
			// An existing certificate is changed in place and the same object is returned; on both
			// paths the series text becomes a new LocalizableValue.
			if (sourceCertificate != null)
			{
				sourceCertificate.Date = date;
				sourceCertificate.Type = type;
				sourceCertificate.Name = new LocalizableValue(series);
				sourceCertificate.Number = number;
				sourceCertificate.VetName = vetName;
				sourceCertificate.Deleted = isDeleted;
				return sourceCertificate;
			}

			var result = new Certificate(id, new LocalizableValue(series), number, vetName)
			{
				Date = date,
				Type = type
			};

			// A row that was added and then deleted still produces a certificate, with Deleted set
			// to true.
			result.Deleted = isDeleted;
			return result;
		}

		/// <summary>
		/// Copies every editable field by writing the fields directly, so no PropertyChanged is
		/// raised; this record keeps its own Id and source certificate.
		/// </summary>
		public void AssignProperties(CertificateRecord certificate)
		{
			type = certificate.Type;
			date = certificate.Date;
			series = certificate.Series;
			number = certificate.Number;
			vetName = certificate.VetName;
			isDeleted = certificate.IsDeleted;
		}

		#region Equals
		public override int GetHashCode()
		{
			return id.GetHashCode();
		}

		/// <summary>
		/// Records are equal when they are the same reference or share an Id, which matches
		/// GetHashCode hashing only the Id.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (base.Equals(obj))
			{
				return true;
			}

			var other = obj as CertificateRecord;
			if (other == null)
				return false;

			return id.Equals(other.id);
		}
		#endregion

		private readonly Guid id;
		private bool type;
		private DateTime date;
		private string series;
		private string number;
		private string vetName;
		private bool isDeleted;

		public event PropertyChangedEventHandler PropertyChanged;

		private void RaisePropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

        public void GetError(DevExpress.XtraEditors.DXErrorProvider.ErrorInfo info)
        {
        }

		/// <summary>
		/// Only Series, Number and VetName are checked, each for null or empty. Any other property
		/// name leaves info untouched, and GetFirstError in the controller relies on that to move
		/// on to the next property.
		/// </summary>
		public void GetPropertyError(string propertyName, DevExpress.XtraEditors.DXErrorProvider.ErrorInfo info)
		{
			if (propertyName == "Series")
			{
				if (string.IsNullOrEmpty(series))
				{
					info.ErrorText = Resources.EnterCertificateSeries;
					info.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
				}
			}
			else if (propertyName == "Number")
			{
				if (string.IsNullOrEmpty(number))
				{
					info.ErrorText = Resources.EnterCertificateNumber;
					info.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
				}
			}
			else if (propertyName == "VetName")
			{
				if (string.IsNullOrEmpty(vetName))
				{
					info.ErrorText = Resources.EnterCertificateVetName;
					info.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
				}
			}
		}
	}
}
