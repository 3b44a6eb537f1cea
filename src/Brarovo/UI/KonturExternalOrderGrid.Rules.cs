using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using Brarovo.Data;
using Brarovo.UI.Common.Controls.BrarovoGrid;

namespace Brarovo.UI
{
    /// <summary>
    /// The rules of the external orders list (see EdiOrderStatus for the table).
    /// </summary>
    public partial class KonturExternalOrderGrid
    {
        private readonly CheckEdit checkEditAutoRefresh = new CheckEdit();
        private GridColumn dateCreatedColumn;

        /// <summary>
        /// The hidden column of the orders' creation time, which orders the list newest first.
        /// </summary>
        private GridColumn columnDateCreated
        {
            get
            {
                // Created and added to Columns on the first read only; later reads return the same
                // column. It is hidden and kept out of the customization form, so users cannot
                // show it.
                if (dateCreatedColumn == null)
                {
                    dateCreatedColumn = new BrarovoGridColumn { FieldName = nameof(EdiOrderDocumentListRecord.DateCreated), Visible = false };
                    dateCreatedColumn.OptionsColumn.ShowInCustomizationForm = false;
                    Columns.Add(dateCreatedColumn);
                }
                return dateCreatedColumn;
            }
        }

        private bool IsAllowedToManualChangeOrderStatus(EdiOrderDocumentListRecord record, ToState state)
        {
            // Null or deleted records are never allowed. Any target other than Confirmed,
            // Despatched or Executed is checked as a cancellation.
            if (record == null || record.Deleted)
            {
                return false;
            }
            switch (state)
            {
                case ToState.Confirmed:
                    return record.Status.CanBeConfirmed();
                case ToState.Despatched:
                    return record.Status.CanBeDespatched();
                case ToState.Executed:
                    return record.Status.CanBeExecuted();
                default:
                    return record.Status.CanBeCanceled();
            }
        }

        /// <summary>
        /// One despatched (or executed) order of the open period is selected.
        /// </summary>
        private bool IsAllowedToCreateInvoice()
        {
            var records = BrarovoGridExtentions.GetSelectedRecords<EdiOrderDocumentListRecord>(gridViewControl);
            // Exactly one record must be selected; with a count of one, records[0] and Single()
            // are the same record.
            return records.Count == 1 && !records[0].Deleted && records[0].Status.CanBeInvoiced() && !IsInClosePeriod(records.Single());
        }
    }
}
