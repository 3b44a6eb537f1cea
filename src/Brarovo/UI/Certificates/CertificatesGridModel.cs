using System.ComponentModel;

namespace Brarovo.UI.Certificates
{
    /// <summary>
    /// The rows of the certificate list.
    /// </summary>
    internal class CertificatesGridModel
    {
        public BindingList<CertificateRecord> Records { get; } = new BindingList<CertificateRecord>();
    }
}
