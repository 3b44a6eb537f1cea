/*
 * A tab page that hosts a CertificatesControl under the id "certificates". It creates the control
 * on request and loads its data when the page loads.
 */
using System.Windows.Forms;
using Brarovo.Framework.UI.Common;

namespace Brarovo.UI.Certificates
{
    /// <summary>
    /// The page of the veterinary certificates.
    /// </summary>
    public class CertificatesTab : BaseTabPage
    {
        public static string Id = "certificates";

        public CertificatesTab(string baseName) : base(baseName, 1011)
        {
        }

        public override UserControl CreateControl()
        {
            return new CertificatesControl();
        }

        public override string GetTabPageName()
        {
            return tabBaseName;
        }

        public override string GetTabPageId()
        {
            return Id;
        }

        public override bool LoadData(UserControl control)
        {
            ((CertificatesControl)control).LoadData();
            // The load reports success once LoadData returns.
            return true;
        }
    }
}
