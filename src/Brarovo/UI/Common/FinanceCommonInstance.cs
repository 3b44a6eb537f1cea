using System.Collections.Generic;
using Brarovo.Data;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.DocumentManager;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// Opens the finance views in tabs.
    /// </summary>
    public class FinanceCommonInstance
    {
        public static readonly FinanceCommonInstance INSTANCE = new FinanceCommonInstance();

        /// <summary>
        /// Opens (or refreshes) the tab of the store transactions that the server holds for the document.
        /// </summary>
        public void OpenAllTransactionsForDocument(AbstractDocument document)
        {
            var call = new AsyncCallHelper<List<StoreTransaction>>();
            if (!call.Call(ServiceClientFactory.StoreService.GetDocumentTransactions(document.Id)))
            {
                return;
            }
            var id = "Transactions_" + document.Id;
            var control = TabManager.INSTANCE.GetControlById(id) as DocumentTransactionsControl ?? new DocumentTransactionsControl();
            control.SetData(document, call.Value);
            TabManager.INSTANCE.AddOrSelectPage(control, "Transactions: " + document.DocumentFullCaption, id);
        }
    }
}
