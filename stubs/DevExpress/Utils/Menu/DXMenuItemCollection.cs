// Part of the stand-in for the DevExpress WinForms suite.
using System.Collections.ObjectModel;

namespace DevExpress.Utils.Menu
{
    public partial class DXMenuItemCollection : Collection<DXMenuItem>
    {
    }
}
