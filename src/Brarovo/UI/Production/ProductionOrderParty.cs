using System;
using System.Linq;
using System.Collections.Generic;
using log4net;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;

namespace Brarovo.UI.Production {
	/// <summary>
	/// Представляет параметр ProductionOrder, способный принимать значения Department или Supplier.
	/// </summary>
	public class ProductionOrderParty : IEquatable<ProductionOrderParty>, IComparable<ProductionOrderParty> {
		/// <summary>
		/// Only the ConsolidatedOrderField constructor writes to this log.
		/// </summary>
		private readonly ILog log = LogFactory.Instance.GetLogger<ProductionOrderParty>();

		public ProductionOrderParty(ProductionOrderBlank blank) {
			if(blank == null) {
				throw new ArgumentNullException("blank");
			}

			// Both fields are copied as they are, so a blank could set both sides.
			DepartmentOrStore = blank.Department;
			Supplier = blank.Supplier;
		}

		public ProductionOrderParty(ProductionOrderDocument document) {
			if(document == null) {
				throw new ArgumentNullException("document");
			}

			DepartmentOrStore = document.DepartmentTo;
			// The supplier is kept only when there is no DepartmentTo, so at most one side is set.
			Supplier = null == DepartmentOrStore ? document.Supplier : null;
		}

		public ProductionOrderParty(ConsolidatedOrderField consolidatedOrderField) {
			if(consolidatedOrderField == null) {
				throw new ArgumentNullException("consolidatedOrderField");
			}

			DepartmentOrStore = consolidatedOrderField.StoreFrom;
			Supplier = consolidatedOrderField.SupplierFrom;

			// Exactly one of the two must be set. Otherwise the error is logged and the object is
			// still created.
			if(!(null == DepartmentOrStore ^ null == Supplier)) {
				var message = "Both DepartmentOrStore and Supplier are either defined or undefined." +
					string.Format("\n{0} : {1}", "DepartmentOrStore", DepartmentOrStore) +
					string.Format("\n{0} : {1}", "Supplier", Supplier);

				log.Error(message);
			}
		}

		public ProductionOrderParty(DepartmentEntity department) {
			if(department == null) {
				throw new ArgumentNullException("department");
			}

			DepartmentOrStore = department;
		}

		public ProductionOrderParty(Store store) {
			if(store == null) {
				throw new ArgumentNullException("store");
			}

			DepartmentOrStore = store;
		}

		public ProductionOrderParty(User supplier) {
			if(supplier == null) {
				throw new ArgumentNullException("supplier");
			}

			Supplier = supplier;
		}

		/// <summary>
		/// Департамент или склад.
		/// </summary>
		public PersistedEntity DepartmentOrStore { get; }

		/// <summary>
		/// Департамент. Если есть склад, всегда <see langword="null"/> .
		/// </summary>
		public DepartmentEntity Department => DepartmentOrStore as DepartmentEntity;

		/// <summary>
		/// Склад. Если есть департамент, всегда <see langword="null"/> .
		/// </summary>
		public Store Store => DepartmentOrStore as Store;

		/// <summary>
		/// False for a supplier party, and for a DepartmentOrStore that is neither a department nor
		/// a store.
		/// </summary>
		public bool IsDepartmentOrStore => null != Department || null != Store;

		/// <summary>
		/// Поставщик. Если имеется склад либо департамент, всегда <see langword="null"/> .
		/// </summary>
		public User Supplier { get; }

		/// <summary>
		/// This is the supplier's Id when a supplier is set, otherwise the Id of DepartmentOrStore.
		/// One of them must be non-null.
		/// </summary>
		public Guid Id => this.As<Entity>().Id;

		/// <summary>
		/// The cast throws when the chosen object is not a T.
		/// </summary>
		private T As<T>() where T : class => (T)(Supplier == null ? (object)DepartmentOrStore : Supplier);

		#region IEquatable members

		/// <summary>
		/// Equality uses the Id only. GetHashCode uses the same Id, so the two stay consistent for
		/// Union and dictionaries.
		/// </summary>
		public bool Equals(ProductionOrderParty other) {
			return other != null && Id.Equals(other.Id);
		}

		public override bool Equals(object obj) {
			return Equals(obj as ProductionOrderParty);
		}

		public override int GetHashCode() {
			return Id.GetHashCode();
		}

		#endregion IEquatable members

		#region IComparable Members

		/// <summary>
		/// Any party sorts after null. Departments and stores come before suppliers, and within
		/// each group parties are ordered by name, ignoring case, in the current culture.
		/// </summary>
		public int CompareTo(ProductionOrderParty other) {
			if(other == null) {
				return 1;
			}

			if(other.IsDepartmentOrStore && !IsDepartmentOrStore) {
				return 1;
			}

			if(IsDepartmentOrStore && !other.IsDepartmentOrStore) {
				return -1;
			}

			return string.Compare(ToString(), other.ToString(), StringComparison.CurrentCultureIgnoreCase);
		}

		#endregion IComparable Members

		public override string ToString() {
			return this.As<INamed>().ToString();
		}

		/// <summary>
		/// Получает полный список возможных исполнителей ProductionOrder, включающий департаменты и поставщиков.
		/// </summary>
		/// <param name="permission">Объект <see cref="Permission"/>, используемый для получения полного списка департаментов.</param>
		/// <param name="departments">Если <see langword="true"/>, включает в исполнители департаменты.</param>
		/// <param name="franchiseSuppliers">Если <see langword="true"/>, включает в исполнители филиалы франчайзи.</param>
		/// <param name="filter">Если <see langword="null"/>, не исключает никаких параметров. Возвращает <see langword="true"/> , если параметр надо включить.</param>
		/// <returns>Полный список возможных исполнителей ProductionOrder, включающий департаменты и поставщиков, удовлетворяющий фильтру <paramref name="filter"/>.</returns>
		public static IList<ProductionOrderParty> GetAllExecutors(Permission permission, bool departments = true,
				bool franchiseSuppliers = false,
				Func<ProductionOrderParty, bool> filter = null) {
			IEnumerable<ProductionOrderParty> allExecutors = Enumerable.Empty<ProductionOrderParty>();

			if(departments) {
				// Union compares parties by Id, so a party that appears twice is kept once.
				allExecutors = allExecutors.Union(ProductionOrderHelper.GetDepartmentList(permission).Select(dept => new ProductionOrderParty(dept)));
			}

			if(franchiseSuppliers) {
				allExecutors = allExecutors.Union(EntityManager.INSTANCE.GetAll<User>(user => user.RepresentsFranchiseConnectionGroup).Select(supplier => new ProductionOrderParty(supplier)));
			}

			if(filter != null) {
				allExecutors = allExecutors.Where(filter);
			}

			// The order comes from CompareTo: departments and stores first, then suppliers, each
			// by name.
			return allExecutors.OrderBy(p => p).ToArray();
		}
	}
}
