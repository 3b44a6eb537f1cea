// Stand-in for the back-office server: documents cross the wire as copies, so that the server's stored documents
// and the windows' documents never share rows.
using Brarovo.Data;

namespace Brarovo.Server
{
    /// <summary>
    /// Copies a document with its rows; the entities it refers to (products, stores...) are shared.
    /// </summary>
    internal static class DocumentCopier
    {
        public static T Copy<T>(T document) where T : AbstractDocument
        {
            return (T)document.DeepClone(document.Id);
        }
    }
}
