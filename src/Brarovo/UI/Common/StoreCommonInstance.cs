using System;
using Brarovo.Data;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.Common.ControlExtentions;
using Brarovo.UI.DocumentManager;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// Opens the store documents in tabs.
    /// </summary>
    public class StoreCommonInstance
    {
        public static readonly StoreCommonInstance INSTANCE = new StoreCommonInstance();

        private readonly PreparedRegisterFactory preparedRegisterFactory = new PreparedRegisterFactory();

        public void CreateNewPreparedRegister()
        {
            preparedRegisterFactory.ShowNewPreparedRegister();
        }

        public void OpenPreparedRegister(PreparedRegisterDocument document)
        {
            preparedRegisterFactory.OpenPreparedRegiste(document);
        }

        public void OpenPreparedRegisterAsNew(PreparedRegisterDocument document)
        {
            preparedRegisterFactory.OpenPreparedRegisterAsNew(document);
        }

        /// <summary>
        /// Opens the document in the view of its kind.
        /// </summary>
        public void OpenDocument(AbstractDocument document)
        {
            if (document is PreparedRegisterDocument)
            {
                OpenPreparedRegister((PreparedRegisterDocument)document);
            }
            else if (document is InternalTransfer)
            {
                OpenInternalTransfer((InternalTransfer)document);
            }
        }

        /// <summary>
        /// Opens the external order in its editor (read-only once it is past editing).
        /// </summary>
        public void OpenExternalOrder(EdiOrderDocument document)
        {
            var form = new KonturExternalOrderForm { Dock = System.Windows.Forms.DockStyle.Fill };
            form.SetData(document);
            TabManager.INSTANCE.AddOrSelectPage(form, document.DocumentFullCaption, document.Id.ToString(), ControlExtensions.CheckForClose);
        }

        public void OpenInvoice(EdiIncomingInvoice invoice)
        {
            OpenInternalTransfer(invoice);
        }

        /// <summary>
        /// The stored document of the type (an external order when no type is given); null when it cannot be read.
        /// </summary>
        public AbstractDocument GetDocument(Guid id, DocumentType documentType = DocumentType.EDI_ORDER)
        {
            var call = new AsyncCallHelper<AbstractDocument>();
            return call.Call(ServiceClientFactory.DocumentService.GetDocument(documentType, id)) ? call.Value : null;
        }

        public void OpenInternalTransfer(InternalTransfer document)
        {
            var view = new InternalTransferView();
            TabManager.INSTANCE.AddOrSelectPage(view, document.DocumentFullCaption, document.Id.ToString(),
                ControlExtensions.CheckForClose);
            view.SetData(document);
        }
    }
}
