// Part of the stand-in for the DevExpress WinForms suite.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    /// <summary>Holds the bar items of a form; the stand-in shows no bars, only the menus that link the items.</summary>
    public partial class BarManager : Component, ISupportInitialize
    {
        public Collection<BarDockControl> DockControls { get; } = new Collection<BarDockControl>();

        public BarItems Items { get; } = new BarItems();

        public Control Form { get; set; }

        public int MaxItemId { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
