using System.Collections.Generic;
using System.Windows.Forms;

namespace Brarovo.Data
{
    /// <summary>
    /// Document numbers given by the server.
    /// </summary>
    public static class DocumentNumbers
    {
        public static string NextDocumentNumber(DocumentType documentType)
        {
            return ServiceClientFactory.DocumentService.GetNextDocumentNumber(documentType).CallSync();
        }

        /// <summary>
        /// The next count free numbers, all different (for documents made together).
        /// </summary>
        public static IList<string> GetNextDocumentNumbers(DocumentType documentType, int count, IWin32Window owner)
        {
            return ServiceClientFactory.DocumentService.GetNextDocumentNumbers(documentType, count).CallSync();
        }
    }
}
