// Part of the stand-in for the DevExpress WinForms suite.
using System.Collections.ObjectModel;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraPrintingLinks
{
    public partial class LinkCollection : Collection<LinkBase>
    {
    }
}
