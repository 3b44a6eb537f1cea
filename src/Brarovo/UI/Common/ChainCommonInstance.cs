/*
 * Opens chain documents in tabs through the shared INSTANCE. The Guid overloads fetch the document
 * through AsyncCallHelper and stop silently when the call fails. A prepared register goes to
 * PreparedRegisterFactory. A production order goes to the overload that takes the document, which
 * reuses an open ProductionOrderForm found by the document's Id or else builds one, then adds or
 * selects its tab.
 */
using System;
using Brarovo.Common.Ui;
using Brarovo.Data;
using Brarovo.Framework.UI;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.Common.ControlExtentions;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// Opens the documents of the chain (production) in tabs, loading them from the server.
    /// </summary>
    public class ChainCommonInstance : IChainCommon
    {
        public static readonly ChainCommonInstance INSTANCE = new ChainCommonInstance();

        private readonly PreparedRegisterFactory preparedRegisterFactory = new PreparedRegisterFactory();

        public void OpenPreparedRegister(Guid id)
        {
            var call = new AsyncCallHelper<AbstractDocument>();
            if (!call.Call(ServiceClientFactory.DocumentService.GetDocument(DocumentType.PREPARED_REGISTER, id)))
            {
                return;
            }
            // A fetched document of any other type is skipped without error.
            var document = call.Value as PreparedRegisterDocument;
            if (document != null)
            {
                preparedRegisterFactory.OpenPreparedRegiste(document);
            }
        }

        public void OpenProductionOrder(Guid id)
        {
            var call = new AsyncCallHelper<AbstractDocument>();
            if (call.Call(ServiceClientFactory.DocumentService.GetDocument(DocumentType.PRODUCTION_ORDER, id)))
            {
                // This is a direct cast, so the fetched value must be a ProductionOrderDocument
                // here.
                OpenProductionOrder((ProductionOrderDocument)call.Value);
            }
        }

        /// <summary>
        /// Opens the order in its tab (the open tab when there is one), the product's row chosen when given.
        /// </summary>
        public void OpenProductionOrder(ProductionOrderDocument document, Product product = null)
        {
            var id = document.Id.ToString();
            var form = TabManager.INSTANCE.GetControlById(id) as ProductionOrderForm;
            if (form == null)
            {
                form = new ProductionOrderForm();
                // SetData runs only for a new form, so a tab that is already open keeps its
                // content and does not take on the fetched document.
                form.SetData(document);
            }
            TabManager.INSTANCE.AddOrSelectPage(form, document.DocumentFullCaption, id, ControlExtensions.CheckForClose,
                (int)DocTypeImageIndex.NEW_OUTPUT_DOCUMENT);
            if (product != null)
            {
                // The product is selected after the tab is shown, on both new and reused forms.
                form.SelectProduct(product);
            }
        }
    }
}
