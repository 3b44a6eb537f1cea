using System;
using System.Collections.Generic;
using Brarovo.UI.Production;

namespace Brarovo.Data
{
    /// <summary>
    /// A prepared register: the dishes and semi-finished products to prepare for a department on a date, by session.
    /// </summary>
    public class PreparedRegisterDocument : AbstractDocument
    {
        public PreparedRegisterDocument(Guid id, DateTime date, string documentNumber)
            : base(id, DocumentType.PREPARED_REGISTER, date, documentNumber)
        {
            Items = new List<PreparedRegisterItem>();
        }

        public List<PreparedRegisterItem> Items { get; private set; }

        /// <summary>
        /// The store the ingredients are transferred from.
        /// </summary>
        public Store IngredientsStoreFrom { get; set; }

        /// <summary>
        /// The store the ingredients are transferred to.
        /// </summary>
        public Store IngredientsStoreTo { get; set; }

        public DateTime Date
        {
            get { return DateIncoming; }
        }

        protected override string DocumentName
        {
            get { return Resources.PreparedRegisterDocumentName; }
        }
    }
}
