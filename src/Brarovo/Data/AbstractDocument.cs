using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Brarovo.Data
{
    /// <summary>
    /// A document of the back office: number, date, status, comment and who made it.
    /// </summary>
    public abstract class AbstractDocument
    {
        protected AbstractDocument(Guid id, DocumentType documentType, DateTime dateIncoming, string documentNumber)
        {
            Id = id;
            DocumentType = documentType;
            DateIncoming = dateIncoming;
            DocumentNumber = documentNumber;
            Status = DocumentStatus.PENDING;
        }

        public Guid Id { get; set; }

        public DocumentType DocumentType { get; private set; }

        public string DocumentNumber { get; set; }

        /// <summary>
        /// The date (and time) the document is for.
        /// </summary>
        public DateTime DateIncoming { get; set; }

        public DocumentStatus Status { get; set; }

        public bool Processed
        {
            get { return Status == DocumentStatus.PROCESSED; }
        }

        public string Comment { get; set; }

        /// <summary>
        /// The department chosen on the document.
        /// </summary>
        public DepartmentEntity DocDepartmentTo { get; set; }

        /// <summary>
        /// The department the document is for.
        /// </summary>
        public virtual DepartmentEntity DepartmentTo
        {
            get { return DocDepartmentTo; }
        }

        public User UserCreated { get; set; }

        public DateTime? DateCreated { get; set; }

        public DateTime? DateModified { get; set; }

        /// <summary>
        /// The document's kind, number and date, as a tab caption shows it.
        /// </summary>
        public string DocumentFullCaption
        {
            get { return string.Format("{0} {1} of {2:d}", DocumentName, DocumentNumber, DateIncoming); }
        }

        protected abstract string DocumentName { get; }

        /// <summary>
        /// A copy of the document under the id given, with copies of its rows; the entities it refers to (products,
        /// stores...) are shared.
        /// </summary>
        public AbstractDocument DeepClone(Guid id)
        {
            var copy = (AbstractDocument)MemberwiseClone();
            copy.Id = id;
            foreach (var field in Fields(GetType()).Where(IsRowList))
            {
                var rows = (IList)field.GetValue(this);
                if (rows == null)
                {
                    continue;
                }
                var rowsCopy = (IList)Activator.CreateInstance(field.FieldType);
                foreach (var row in rows)
                {
                    rowsCopy.Add(CopyRow(row, copy));
                }
                field.SetValue(copy, rowsCopy);
            }
            return copy;
        }

        private object CopyRow(object row, AbstractDocument documentCopy)
        {
            if (row == null)
            {
                return null;
            }
            var rowCopy = memberwiseClone.Invoke(row, null);
            foreach (var field in Fields(row.GetType()).Where(field => ReferenceEquals(field.GetValue(row), this)))
            {
                field.SetValue(rowCopy, documentCopy);
            }
            return rowCopy;
        }

        private static readonly MethodInfo memberwiseClone =
            typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        /// <summary>
        /// A list of rows: a List of something that is not an entity.
        /// </summary>
        private static bool IsRowList(FieldInfo field)
        {
            var type = field.FieldType;
            return type.IsGenericType
                && type.GetGenericTypeDefinition() == typeof(List<>)
                && !typeof(PersistedEntity).IsAssignableFrom(type.GetGenericArguments()[0])
                && type.GetGenericArguments()[0].IsClass
                && type.GetGenericArguments()[0] != typeof(string);
        }

        private static IEnumerable<FieldInfo> Fields(Type type)
        {
            for (var current = type; current != null && current != typeof(object); current = current.BaseType)
            {
                foreach (var field in current.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    yield return field;
                }
            }
        }

        /// <summary>
        /// Whether the current user may change the document: it is dated after the closed period.
        /// </summary>
        public bool IsEditAllowedForCurrentUser()
        {
            var closedPeriodDate = ServiceClientFactory.SettingsService.GetSettings().CallSync().ClosedPeriodDate;
            return !closedPeriodDate.HasValue || DateIncoming.Date > closedPeriodDate.Value.Date;
        }
    }
}
