using System.Windows.Forms;

namespace Brarovo.Framework.UI.Common
{
    /// <summary>
    /// A main page that the main window's menu opens in a tab.
    /// </summary>
    public abstract class BaseTabPage
    {
        protected readonly string tabBaseName;

        protected BaseTabPage(string baseName, int imageIndex)
        {
            tabBaseName = baseName;
            ImageIndex = imageIndex;
        }

        public int ImageIndex { get; }

        public abstract UserControl CreateControl();

        public abstract string GetTabPageName();

        public abstract string GetTabPageId();

        public abstract bool LoadData(UserControl control);
    }
}
