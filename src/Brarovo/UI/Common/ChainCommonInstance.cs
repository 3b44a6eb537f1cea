using System;
using Brarovo.Data;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// Opens the documents of the chain (production) in tabs, loading them from the server.
    /// </summary>
    public class ChainCommonInstance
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
            var document = call.Value as PreparedRegisterDocument;
            if (document != null)
            {
                preparedRegisterFactory.OpenPreparedRegiste(document);
            }
        }
    }
}
