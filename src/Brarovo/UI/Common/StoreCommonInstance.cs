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

        public void OpenInternalTransfer(InternalTransfer document)
        {
            var view = new InternalTransferView();
            TabManager.INSTANCE.AddOrSelectPage(view, document.DocumentFullCaption, document.Id.ToString(),
                ControlExtensions.CheckForClose);
            view.SetData(document);
        }
    }
}
