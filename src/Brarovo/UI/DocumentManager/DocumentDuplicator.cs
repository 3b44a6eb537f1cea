/*
 * Copies a prepared register, production order or EDI order as a new document. Each copy gets a
 * new id, today's date and the next number for its document type. CopyAsNew picks the copy by the
 * document's runtime type, and any other type throws NotSupportedException. The prepared register
 * and production order are rebuilt field by field with new rows, while the EDI order is
 * deep-cloned and then reset.
 */
using System;
using System.Linq;
using Brarovo.Data;

namespace Brarovo.UI.DocumentManager
{
    /// <summary>
    /// Copies a document as a new, unsaved one: a new id and number, today's date, pending, new rows.
    /// </summary>
    public static class DocumentDuplicator
    {
        /// <summary>
        /// The type checks run in this order, and the first match handles the copy.
        /// </summary>
        public static AbstractDocument CopyAsNew(AbstractDocument document)
        {
            var preparedRegister = document as PreparedRegisterDocument;
            if (preparedRegister != null)
            {
                return CopyAsNew(preparedRegister);
            }
            var productionOrder = document as ProductionOrderDocument;
            if (productionOrder != null)
            {
                return CopyAsNew(productionOrder);
            }
            var ediOrder = document as EdiOrderDocument;
            if (ediOrder != null)
            {
                return CopyAsNew(ediOrder);
            }
            throw new NotSupportedException("Documents of type " + document.DocumentType + " cannot be copied.");
        }

        private static PreparedRegisterDocument CopyAsNew(PreparedRegisterDocument document)
        {
            // Only the header fields listed here carry over; all others keep the constructor's
            // values.
            var copy = new PreparedRegisterDocument(Guid.NewGuid(), DateTime.Today,
                DocumentNumbers.NextDocumentNumber(DocumentType.PREPARED_REGISTER))
            {
                Comment = document.Comment,
                DocDepartmentTo = document.DocDepartmentTo,
                IngredientsStoreFrom = document.IngredientsStoreFrom,
                IngredientsStoreTo = document.IngredientsStoreTo
            };
            // Each row gets a new id and points to the copy, so the copy shares no row objects
            // with the source document.
            copy.Items.AddRange(document.Items.Select(item =>
                new PreparedRegisterItem(Guid.NewGuid(), copy, item.Product, item.Amount, item.Session, item.AmountUnit)
                {
                    CookingPlaceType = item.CookingPlaceType
                }));
            return copy;
        }

        private static ProductionOrderDocument CopyAsNew(ProductionOrderDocument document)
        {
            // Unlike the prepared register copy, this copy is marked IsDuplicate.
            var copy = new ProductionOrderDocument(Guid.NewGuid(), DateTime.Today,
                DocumentNumbers.NextDocumentNumber(DocumentType.PRODUCTION_ORDER))
            {
                Comment = document.Comment,
                DocDepartmentTo = document.DocDepartmentTo,
                DocStore = document.DocStore,
                DocStoreTo = document.DocStoreTo,
                Supplier = document.Supplier,
                OrderBlankId = document.OrderBlankId,
                OrderLimitTime = document.OrderLimitTime,
                OrderEndTime = document.OrderEndTime,
                IsDuplicate = true
            };
            // ContainerId and FranchiseStoreId are not constructor arguments, so they are copied
            // in the initializer.
            copy.Items.AddRange(document.Items.Select(item =>
                new ProductionOrderItem(Guid.NewGuid(), item.CountPacking, item.Product, item.Amount, item.Unit, copy, null,
                    item.Store, item.TabName, item.TabNum, item.Comment, item.Number)
                {
                    ContainerId = item.ContainerId,
                    FranchiseStoreId = item.FranchiseStoreId
                }));
            return copy;
        }

        /// <summary>
        /// The order with its rows as they are (the list clears the supplier's answer), a new order not sent.
        /// </summary>
        private static EdiOrderDocument CopyAsNew(EdiOrderDocument document)
        {
            // The deep clone takes the new id, and the lines after it overwrite number, date,
            // statuses and creation data.
            var copy = (EdiOrderDocument)document.DeepClone(Guid.NewGuid());
            copy.DocumentNumber = DocumentNumbers.NextDocumentNumber(DocumentType.EDI_ORDER);
            copy.DateIncoming = DateTime.Today;
            copy.Status = DocumentStatus.NEW;
            copy.EdiStatus = EdiOrderStatus.CREATED;
            // The creator and creation date are cleared.
            copy.UserCreated = null;
            copy.DateCreated = null;
            // Additional items are dropped, so only the main rows remain.
            copy.AdditionalItems.Clear();
            copy.IsDuplicate = true;
            return copy;
        }
    }
}
