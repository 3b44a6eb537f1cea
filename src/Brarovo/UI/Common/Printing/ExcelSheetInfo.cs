using System.Collections;

namespace Brarovo.UI.Common.Printing
{
    /// <summary>
    /// A sheet of an Excel export: the rows the grid shows on it, and its name.
    /// </summary>
    public class ExcelSheetInfo
    {
        public ExcelSheetInfo(IList dataSource, string name)
        {
            DataSource = dataSource;
            Name = name;
        }

        public IList DataSource { get; private set; }

        public string Name { get; private set; }
    }
}
